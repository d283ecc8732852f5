<%@ Page Language="C#" Inherits="cn_pic" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%=proname%> - 手机商城</title></head>
<body>
<h2><%=proname%></h2>
<p><%=pic%></p>
</body>
</html>
