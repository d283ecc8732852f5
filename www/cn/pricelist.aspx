<%@ Page Language="C#" Inherits="cn_pricelist" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>报价单 - 手机商城</title>
<script type="text/javascript">window.location.href = 'products_category.aspx?typeid=<%=typea%>';</script>
</head>
<body>
<p><a href="products_category.aspx?typeid=<%=typea%>">查看报价单</a></p>
</body>
</html>
