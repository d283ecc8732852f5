<%@ Page Language="C#" Inherits="index" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>手机商城</title><link rel="stylesheet" href="shop.css" /></head>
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
  <div id="flash"><script type="text/javascript">
    var pics = "<%=imgLink%>".split("|"), links = "<%=imgUrl%>".split("|");
    for (var i = 0; i < pics.length && pics[i] != ""; i++) document.write("<a href='" + links[i] + "'><img src='" + pics[i] + "' border='0' /></a>");
  </script></div>
  <h2>新闻动态</h2>
  <ul class="news"><%=newsmsg%></ul>
  <h2>新品配件</h2>
  <div class="prolist"><%=peipro%></div>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
