<%@ Page Language="C#" Inherits="ASP.cn_news_01" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%=newsname%> - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
<body>
<uc:head ID="head_1" runat="server" />
<uc:banner ID="banner_1" runat="server" />
<uc:search ID="search_1" runat="server" />
<div id="left">
  <uc:category ID="category_1" runat="server" />
  <uc:leftimg ID="leftimg_1" runat="server" />
  <uc:left_text ID="left_text_1" runat="server" />
  <uc:left_hotpro ID="left_hotpro_1" runat="server" />
</div>
<div id="main">
  <p><a href="news.aspx?tid=<%=Server.HtmlEncode(Request.QueryString["tid"])%>"><%=classname%></a></p>
  <h2><%=newsname%></h2>
  <p>作者：<%=author%>　时间：<%=updatetime%></p>
  <div class="content"><%=newscontent%></div>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
