<%@ Page Language="C#" Inherits="ASP.cn_score" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>积分记录 - 手机商城</title><link rel="stylesheet" href="shop.css" /></head>
<body>
<uc:head ID="head_1" runat="server" />
<div id="left">
  <uc:category ID="category_1" runat="server" />
  <uc:leftimg ID="leftimg_1" runat="server" />
  <uc:left_text ID="left_text_1" runat="server" />
  <uc:left_hotpro ID="left_hotpro_1" runat="server" />
</div>
<div id="main">
  <h2>积分记录</h2>
  <p>积分：<%=score1%>　总使用积分：<%=score2%>　总支付积分：<%=score3%></p>
  <table width="100%" border="1" cellspacing="0">
    <tr><th>名称</th><th>积分</th><th>说明</th><th>时间</th></tr>
    <%=scoremsg%>
  </table>
</div>
<uc:bottom ID="bottom_1" runat="server" />
</body>
</html>
