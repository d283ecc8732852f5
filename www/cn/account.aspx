<%@ Page Language="C#" Inherits="cn_account" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>购物车 - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
<body>
<uc:head ID="head_1" runat="server" />
<div id="left">
  <uc:category ID="category_1" runat="server" />
  <uc:leftimg ID="leftimg_1" runat="server" />
  <uc:left_text ID="left_text_1" runat="server" />
  <uc:left_hotpro ID="left_hotpro_1" runat="server" />
</div>
<div id="main">
  <h2>我的购物车</h2>
  <table width="100%" border="1" cellspacing="0">
    <tr><th>图片</th><th>商品</th><th>单价</th><th>数量</th><th>小计</th><th>删除</th></tr>
    <%=carinfo%>
  </table>
  <% if (istrue == "1") { %>
  <p>商品总额：<span class="text_red"><%=totalprice%></span> 元　可得积分：<%=totalscore%></p>
  <form name="payform" action="account_pay.aspx" method="post">
    <input type="hidden" name="carid" value="<%=carid%>" />
    <input type="hidden" name="totalprice" value="<%=totalprice%>" />
    <input type="hidden" name="totalscore" value="<%=totalscore%>" />
    <h3>订购人信息</h3>
    <p>姓名：<input name="cname" value="<%=cname%>" /> 电话：<input name="tel" value="<%=tel%>" /> 手机：<input name="phone" value="<%=phone%>" /></p>
    <p>邮编：<input name="post" value="<%=post%>" /> E-mail：<input name="email" value="<%=email%>" /></p>
    <p>地址：<input name="address" size="60" value="<%=address%>" /></p>
    <p>留言：<textarea name="content" rows="3" cols="60"></textarea></p>
    <p><label><input type="checkbox" name="chk1" value="1" checked="checked" /> 收货人与订购人相同</label></p>
    <h3>配送方式</h3>
    <p><%=shipmsg%></p>
    <h3>支付方式</h3>
    <p><label><input type="radio" name="pay" value="1" checked="checked" /> 银行转账</label> <label><input type="radio" name="pay" value="2" /> 在线支付</label></p>
    <% if (Session["memberid"] != null) { %>
    <h3>积分与优惠卡</h3>
    <input type="hidden" name="score" value="<%=score3%>" />
    <p>您的可用积分：<%=score3%>　已用积分：<%=score2%></p>
    <p><label><input type="radio" name="gpoint" value="0" checked="checked" /> 不使用积分</label>
       <label><input type="radio" name="gpoint" value="1" /> 使用全部积分</label>
       <label><input type="radio" name="gpoint" value="2" /> 使用</label> <input name="point" size="6" value="0" /> 积分</p>
    <p>优惠卡号：<input name="cardcode" /> 密码：<input name="cardpas" type="password" /></p>
    <% } %>
    <p><input type="submit" value="去结算" /></p>
  </form>
  <% } %>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
