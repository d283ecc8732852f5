<%@ Page Language="C#" Inherits="cn_news" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%=classname%> - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
<body>
<uc:head ID="head_1" runat="server" />
<uc:search ID="search_1" runat="server" />
<div id="left">
  <uc:category ID="category_1" runat="server" />
  <uc:left_hotpro ID="left_hotpro_1" runat="server" />
</div>
<div id="main">
  <h2><%=classname%></h2>
  <cc:CustomList ID="productsList" runat="server" OnPageChanged="PageChanged">
    <ItemTemplate>
      <a href='news_01.aspx?tid=<%# Eval("typeid") %>&nid=<%# Eval("newsid") %>'><%# Eval("newsname") %></a> <%# Eval("updatetime") %>
    </ItemTemplate>
  </cc:CustomList>
  <asp:Label ID="Label1" runat="server" />
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
