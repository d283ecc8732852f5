<%@ Page Language="C#" Inherits="cn_order" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>订单 - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
<body>
<uc:head ID="head_1" runat="server" />
<div id="left">
  <uc:category ID="category_1" runat="server" />
  <uc:leftimg ID="leftimg_1" runat="server" />
  <uc:left_text ID="left_text_1" runat="server" />
  <uc:left_hotpro ID="left_hotpro_1" runat="server" />
</div>
<div id="main">
  <h2>订单提交成功</h2>
  <p>订单号：<span class="text_red"><%=ocode%></span>　下单时间：<%=otime%></p>
  <h3>订购人信息</h3><p><%=omsg%></p>
  <h3>收货人信息</h3><p><%=omsg1%></p>
  <p>留言：<%=ocontent%></p>
  <h3>付款方式</h3><p><%=opay%>　手续费：<%=payprice%> 元</p>
  <h3>配送方式</h3><p><%=oship%>　费用：<%=shiprice%> 元</p>
  <table width="100%" border="1" cellspacing="0">
    <tr><th>图片</th><th>商品</th><th>单价</th><th>数量</th><th>小计</th></tr>
    <%=carmsg%>
  </table>
  <p>商品总额：<%=sumprice%> 元　<%=scoremsg%>　<%=cardmsg%>　可得积分：<%=orderscore%></p>
  <p>应付总额：<span class="text_red"><%=totalprice%></span> 元</p>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
