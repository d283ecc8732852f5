<%@ Control Language="C#" Inherits="cn_bottom" %>
<div id="bottom">
  <a href="content.aspx?cid=1">关于我们</a> | <a href="messages.aspx">留言板</a> | <a href="news.aspx">新闻中心</a>
  <p>手机商城 版权所有</p>
</div>
