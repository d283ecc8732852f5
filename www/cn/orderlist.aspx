<%@ Page Language="C#" Inherits="ASP.cn_orderlist" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>订单查询 - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
<body>
<uc:head ID="head_1" runat="server" />
<div id="left">
  <uc:category ID="category_1" runat="server" />
  <uc:leftimg ID="leftimg_1" runat="server" />
  <uc:left_hotpro ID="left_hotpro_1" runat="server" />
</div>
<div id="main">
  <h2>订单查询</h2>
  <form name="searchorder" action="orderlist.aspx" method="post">
    订单号：<input name="orderkey" /> <input type="submit" value="查询" />
  </form>
  <table width="100%" border="1" cellspacing="0">
    <tr><th>订单号</th><th>订单信息</th><th>状态 / 时间</th></tr>
    <%=ordermsg%>
  </table>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
