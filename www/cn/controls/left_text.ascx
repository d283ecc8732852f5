<%@ Control Language="C#" Inherits="cn_left_text" %>
<div class="left_text">
  <h3>购物指南</h3>
  <ul>
    <li><a href="account.aspx">查看购物车</a></li>
    <li><a href="orderlist.aspx">查询订单</a></li>
  </ul>
</div>
