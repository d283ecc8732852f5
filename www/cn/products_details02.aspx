<%@ Page Language="C#" Inherits="cn_products_details02" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%=proname%> - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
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
  <p><img src="<%=proimg%>" width="<%=h3%>" height="<%=h4%>" /></p>
  <form id="form1" runat="server">
    <input type="hidden" name="optype" value="<%=opt%>" />
    <input type="hidden" name="pid" value="<%=Server.HtmlEncode(Request.QueryString["pid"])%>" />
    <input type="hidden" name="score" value="<%=pproscore%>" />
    价格：<select name="price"><%=price%></select>　积分：<%=pproscore%>
    <span class="buy"><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="images/buy.gif" AlternateText="加入购物车" OnClick="ImageButton1_Click" /> 加入购物车</span>
  </form>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
