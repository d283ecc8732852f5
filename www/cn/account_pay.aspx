<%@ Page Language="C#" Inherits="cn_account_pay" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>确认订单 - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
<body>
<uc:head ID="head_1" runat="server" />
<div id="left">
  <uc:category ID="category_1" runat="server" />
  <uc:left_hotpro ID="left_hotpro_1" runat="server" />
</div>
<div id="main">
  <h2>确认订单</h2>
  <h3>订购人信息</h3>
  <p>姓名：<%=cname%>　电话：<%=tel%>　手机：<%=phone%><br />邮编：<%=post%>　E-mail：<%=email%><br />地址：<%=address%><br />留言：<%=content%></p>
  <p>商品总额：<span class="text_red"><%=totalprice%></span> 元　积分：<%=scoremsg%> <%=scoreprice == "0" ? "" : scoreprice%>　<%=cardmsg%> <%=cardprice == "0" ? "" : "抵扣 " + cardprice + " 元"%></p>
  <form name="orderform" action="order.aspx?action=add" method="post">
    <input type="hidden" name="carid" value="<%=carid%>" />
    <input type="hidden" name="cname" value="<%=cname%>" />
    <input type="hidden" name="tel" value="<%=tel%>" />
    <input type="hidden" name="phone" value="<%=phone%>" />
    <input type="hidden" name="post" value="<%=post%>" />
    <input type="hidden" name="address" value="<%=address%>" />
    <input type="hidden" name="email" value="<%=email%>" />
    <input type="hidden" name="content" value="<%=content%>" />
    <input type="hidden" name="totalprice" value="<%=totalprice%>" />
    <input type="hidden" name="totalscore" value="<%=totalscore%>" />
    <input type="hidden" name="ship" value="<%=ship%>" />
    <input type="hidden" name="cardid" value="<%=cardid%>" />
    <input type="hidden" name="cardprice" value="<%=cardprice%>" />
    <input type="hidden" name="scoreprice" value="<%=scoreprice%>" />
    <h3>收货人信息</h3>
    <p>姓名：<input name="cname1" value="<%=cname1%>" /> 电话：<input name="tel1" value="<%=tel1%>" /> 手机：<input name="phone1" value="<%=phone1%>" /></p>
    <p>邮编：<input name="post1" value="<%=post1%>" /> E-mail：<input name="email1" value="<%=email1%>" /></p>
    <p>地址：<input name="address1" size="60" value="<%=address1%>" /></p>
    <h3>付款方式</h3>
    <table width="100%"><%=payinfo%></table>
    <p><input type="submit" value="提交订单" /></p>
  </form>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
