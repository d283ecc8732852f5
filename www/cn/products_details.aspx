<%@ Page Language="C#" Inherits="cn_products_details" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%=proname%> - 手机商城</title><link rel="stylesheet" href="shop.css" />
<script type="text/javascript">
  var images = {};
  function registerImage(id, src, html, text) { images[id] = html; }
  function displayImage(id) { if (images[id]) document.getElementById("proimg").innerHTML = images[id]; }
  registerImage("original_image", "<%=images%>", "<img src='<%=proimg%>' width='<%=h3%>' height='<%=h4%>' />", "");
</script>
</head>
<body>
<uc:head ID="head_1" runat="server" />
<uc:search ID="search_1" runat="server" />
<div id="left">
  <uc:category ID="category_1" runat="server" />
  <uc:left_hotpro ID="left_hotpro_1" runat="server" />
</div>
<div id="main">
  <h2><%=proname%></h2>
  <p>所属类别：<%=typename%>　浏览次数：<%=clicks%></p>
  <div id="proimg"><img src="<%=proimg%>" width="<%=h3%>" height="<%=h4%>" /></div>
  <table><tr><%=pic%></tr></table>
  <%=imgs%>
  <p class="params"><%=para_img1%><%=para_img2%><%=para_img3%><%=para_img4%><%=para_img5%><%=para_img6%><%=para_img7%><%=para_img8%><%=para_img9%><%=para_img10%><%=para_img11%><%=para_img12%></p>
  <p>支持语言：<%=prokey%></p>
  <p>标准配置：<%=promark%></p>
  <form id="form1" runat="server">
    <input type="hidden" name="optype" value="<%=opt%>" />
    <input type="hidden" name="pid" value="<%=Server.HtmlEncode(Request.QueryString["pid"])%>" />
    <input type="hidden" name="score" value="<%=pproscore%>" />
    价格：<select name="price"><%=price%></select>　积分：<%=pproscore%>
    <span class="buy"><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="images/buy.gif" AlternateText="加入购物车" OnClick="ImageButton1_Click" /> 加入购物车</span>
  </form>
  <p><a href="comparelist.aspx?v1=<%=Server.HtmlEncode(Request.QueryString["pid"])%>">与同品牌手机对比</a></p>
  <div class="content"><%=procontenten%></div>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
