<%@ Page Language="C#" Inherits="cn_register" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>会员注册 - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
<body>
<uc:head ID="head_1" runat="server" />
<div id="left">
  <uc:category ID="category_1" runat="server" />
  <uc:leftimg ID="leftimg_1" runat="server" />
  <uc:left_hotpro ID="left_hotpro_1" runat="server" />
</div>
<div id="main">
  <h2>会员注册</h2>
  <form id="frm" runat="server">
    <p>用户名：<input name="usernamea" /></p>
    <p>密　码：<input name="pas" type="password" /></p>
    <p>E-mail：<input name="email" /></p>
    <p>姓　名：<input name="cname" /></p>
    <p>电　话：<input name="tel" /></p>
    <p>性　别：<label><input type="radio" name="sex" value="男" checked="checked" />男</label> <label><input type="radio" name="sex" value="女" />女</label></p>
    <p><asp:Button ID="Button1" runat="server" Text="注册" OnClick="Button1_Click" /></p>
  </form>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
