<%@ Control Language="C#" Inherits="cn_left_hotpro" %>
<div class="left_hotpro"><h3><a href="hotpro.aspx">热销排行</a></h3></div>
