<%@ Page Language="C#" Inherits="cn_messages" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>留言板 - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
<body>
<uc:head ID="head_1" runat="server" />
<div id="left">
  <uc:category ID="category_1" runat="server" />
  <uc:left_hotpro ID="left_hotpro_1" runat="server" />
</div>
<div id="main">
  <h2>留言板</h2>
  <table width="100%"><%=msg%></table>
  <h3>发表留言</h3>
  <form id="form1" runat="server">
    <p>类型：<asp:DropDownList ID="msg_type" runat="server" /> 标题：<input name="title" size="40" /></p>
    <p><textarea name="content" rows="5" cols="60"></textarea></p>
    <p><asp:Button ID="Button1" runat="server" Text="提交留言" OnClick="Button1_Click" /></p>
  </form>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
