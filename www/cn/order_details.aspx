<%@ Page Language="C#" Inherits="cn_order_details" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>订单详情 - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
<body>
<uc:head ID="head_1" runat="server" />
<div id="left">
  <uc:category ID="category_1" runat="server" />
  <uc:left_hotpro ID="left_hotpro_1" runat="server" />
</div>
<div id="main">
  <h2>订单详情</h2>
  <p><%=membername%>（<%=lname%>）您好！</p>
  <p>订单号：<span class="text_red"><%=ocode%></span>　下单时间：<%=otime%>　订单状态：<span class="text_red"><%=ostate%></span></p>
  <h3>订购人信息</h3>
  <p>姓名：<%=cname%><br />联系电话：<%=tel%><br />手机：<%=phone%><br />E-MAIL：<%=email%></p>
  <h3>收货人信息</h3>
  <p>姓名：<%=cname1%><br />收货地址：<%=address1%><br />联系电话：<%=tel1%><br />手机：<%=phone1%><br />邮政编码：<%=post1%><br />E-MAIL：<%=email1%></p>
  <p>留言：<%=ocontent%></p>
  <h3>付款方式</h3><p><%=opay%>　手续费：<%=payprice%> 元</p>
  <h3>配送方式</h3><p><%=oship%>　费用：<%=shiprice%> 元</p>
  <table width="100%" border="1" cellspacing="0">
    <tr><th>商品</th><th>单价</th><th>数量</th><th>小计</th></tr>
    <%=carmsg%>
  </table>
  <p>商品总额：<%=sumprice%> 元　<%=scoremsg%>　<%=cardmsg%>　可得积分：<%=orderscore%></p>
  <p>应付总额：<span class="text_red"><%=totalprice%></span> 元</p>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
