<%@ Page Language="C#" Inherits="cn_pic" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%=content%> - 手机商城</title></head>
<body>
<p><%=pic%></p>
<p><%=content%></p>
</body>
</html>
