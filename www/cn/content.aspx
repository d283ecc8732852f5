<%@ Page Language="C#" Inherits="cn_content" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%=classname%> - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
<body>
<uc:head ID="head_1" runat="server" />
<div id="left">
  <h3><%=classname%></h3>
  <ul><%=leftmenu%></ul>
  <uc:category ID="category_1" runat="server" />
  <uc:leftimg ID="leftimg_1" runat="server" />
  <uc:left_hotpro ID="left_hotpro_1" runat="server" />
</div>
<div id="main">
  <h2><%=classnames%></h2>
  <div class="content"><%=contents%></div>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
