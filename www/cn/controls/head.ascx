<%@ Control Language="C#" Inherits="head" %>
<div id="head">
  <h1>手机商城</h1>
  <ul class="menu">
    <li><a href="index.aspx">首页</a></li>
    <li><a href="hotpro.aspx">热销手机</a></li>
    <li><a href="topic.aspx">促销专区</a></li>
    <li><a href="products_category02.aspx">手机配件</a></li>
    <li><a href="pricelist.aspx">报价单</a></li>
    <li><a href="news.aspx">新闻中心</a></li>
    <li><a href="messages.aspx">留言板</a></li>
    <li><a href="account.aspx">购物车</a></li>
    <li><a href="orderlist.aspx">订单查询</a></li>
    <li><a href="register.aspx">会员注册</a></li>
    <li><a href="userinfo.aspx">会员中心</a></li>
  </ul>
  <form name="loginform" action="userinfo.aspx?action=login" method="post">
    用户名：<input name="luser" type="text" size="10" />
    密码：<input name="lpas" type="password" size="10" />
    <input type="submit" value="登录" />
    <a href="register.aspx">注册</a> <a href="forget.aspx">忘记密码</a>
  </form>
</div>
