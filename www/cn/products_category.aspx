<%@ Page Language="C#" Inherits="ASP.cn_products_category" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%=classname%> - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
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
  <h2><%=classname%></h2>
  <cc:CustomList ID="productsList" runat="server" RepeatColumns="4" OnPageChanged="PageChanged" OnItemDataBound="DataList1_ItemDataBound">
    <ItemTemplate>
      <a href='products_details.aspx?pid=<%# Eval("proid") %>'><asp:Image ID="Image1" runat="server" ImageUrl='<%# Eval("propic2") %>' BorderWidth="0" /></a><br />
      <a href='products_details.aspx?pid=<%# Eval("proid") %>'><%# Eval("proname") %></a><br />
      <span class="text_red">￥<%# Eval("proprice1") %></span>
    </ItemTemplate>
  </cc:CustomList>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
