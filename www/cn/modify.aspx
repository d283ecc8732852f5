<%@ Page Language="C#" Inherits="cn_modify" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改资料 - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
<body>
<uc:head ID="head_1" runat="server" />
<div id="left">
  <uc:category ID="category_1" runat="server" />
  <uc:left_hotpro ID="left_hotpro_1" runat="server" />
</div>
<div id="main">
  <h2>修改资料</h2>
  <form id="form1" runat="server">
    <p>用户名：<input name="uname" value="<%=username%>" /></p>
    <p>原密码：<input name="oldpas" type="password" /> 新密码：<input name="newpas" type="password" />（不修改密码请留空）</p>
    <p>姓名：<input name="cname" value="<%=cname%>" /> 性别：<input name="sex" value="<%=sex%>" size="4" /></p>
    <p>电话：<input name="tel" value="<%=tel%>" /> 手机：<input name="phone" value="<%=phone%>" /> 邮编：<input name="post" value="<%=post%>" /></p>
    <p>地址：<input name="address" size="60" value="<%=address%>" /></p>
    <p>E-mail：<input name="email" value="<%=email%>" /> QQ：<input name="qq" value="<%=qq%>" /> MSN：<input name="msn" value="<%=msn%>" /></p>
    <p><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /></p>
  </form>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
