<%@ Page Language="C#" Inherits="cn_forget1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>找回密码 - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
<body>
<uc:head ID="head_1" runat="server" />
<div id="left">
  <uc:category ID="category_1" runat="server" />
  <uc:leftimg ID="leftimg_1" runat="server" />
  <uc:left_hotpro ID="left_hotpro_1" runat="server" />
</div>
<div id="main">
  <h2>找回密码</h2>
  <p>设置新密码的链接已发送到您的邮箱，请查收邮件。</p>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
