<%@ Control Language="C#" Inherits="cn_banner" %>
<div class="banner"><a href="topic.aspx"><img src="images/banner.gif" alt="手机商城" border="0" /></a></div>
