<%@ Page Language="C#" Inherits="cn_products_categorys02" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%=classname%> - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
<body>
<uc:head ID="head_1" runat="server" />
<uc:search ID="search_1" runat="server" />
<div id="left">
  <uc:category ID="category_1" runat="server" />
  <uc:left_hotpro ID="left_hotpro_1" runat="server" />
</div>
<div id="main">
  <h2><a href="products_category02.aspx">手机配件</a> &gt; <%=classname%></h2>
  <div class="prolist"><%=peimsg%></div>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
