<%@ Control Language="C#" Inherits="cn_leftimg" %>
<div class="leftimg"><a href="topic.aspx"><img src="images/left_img.gif" alt="促销专区" border="0" /></a></div>
