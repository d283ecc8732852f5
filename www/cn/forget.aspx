<%@ Page Language="C#" Inherits="cn_forget" %>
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
  <form id="forma" runat="server">
    <p>请输入您的用户名：<input name="usernamea" />
    <span class="buy"><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="images/submit.gif" AlternateText="提交" OnClick="ImageButton1_Click" /> 提交</span></p>
    <p>设置新密码的链接将发送到您注册时填写的邮箱。</p>
  </form>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
