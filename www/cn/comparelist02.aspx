<%@ Page Language="C#" Inherits="ASP.cn_comparelist02" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>手机对比 - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
<body>
<uc:head ID="head_1" runat="server" />
<uc:banner ID="banner_1" runat="server" />
<uc:search ID="search_1" runat="server" />
<div id="left">
  <uc:category ID="category_1" runat="server" />
  <uc:leftimg ID="leftimg_1" runat="server" />
  <uc:left_text ID="left_text_1" runat="server" />
  <uc:left_hotpro ID="left_hotpro_1" runat="server" />
</div>
<div id="main">
  <h2>手机对比</h2>
  <table width="100%" border="1" cellspacing="0"><%=msg%></table>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
