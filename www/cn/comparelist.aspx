<%@ Page Language="C#" Inherits="cn_comparelist" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>手机对比 - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
<body>
<uc:head ID="head_1" runat="server" />
<uc:search ID="search_1" runat="server" />
<div id="left">
  <uc:category ID="category_1" runat="server" />
  <uc:left_hotpro ID="left_hotpro_1" runat="server" />
</div>
<div id="main">
  <h2>手机对比：请选择要对比的同品牌手机</h2>
  <table width="100%"><%=proinfo%></table>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
