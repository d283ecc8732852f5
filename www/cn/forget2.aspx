<%@ Page Language="C#" Inherits="cn_forget2" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>设置新密码 - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
<body>
<uc:head ID="head_1" runat="server" />
<div id="left">
  <uc:category ID="category_1" runat="server" />
  <uc:leftimg ID="leftimg_1" runat="server" />
  <uc:left_hotpro ID="left_hotpro_1" runat="server" />
</div>
<div id="main">
  <h2>设置新密码</h2>
  <form id="form1" runat="server">
    <p>新密码：<input type="password" id="password1" runat="server" /></p>
    <p>确认新密码：<input type="password" id="password2" runat="server" /></p>
    <p><span class="buy"><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="images/submit.gif" AlternateText="提交" OnClick="ImageButton1_Click" /> 提交</span></p>
  </form>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
