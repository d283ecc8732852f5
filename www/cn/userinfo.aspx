<%@ Page Language="C#" Inherits="cn_userinfo" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>会员中心 - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
<body>
<uc:head ID="head_1" runat="server" />
<div id="left">
  <uc:category ID="category_1" runat="server" />
  <uc:leftimg ID="leftimg_1" runat="server" />
  <uc:left_hotpro ID="left_hotpro_1" runat="server" />
</div>
<div id="main">
  <h2>会员中心</h2>
  <p><a href="modify.aspx">修改资料</a> | <a href="orderlist.aspx">我的订单</a> | <a href="score.aspx">积分记录</a> | <a href="messages.aspx">我的留言</a></p>
  <table width="100%" border="1" cellspacing="0"><%=membermsg%></table>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
