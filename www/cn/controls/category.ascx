<%@ Control Language="C#" Inherits="cn_category" %>
<div id="category">
  <h3>手机品牌</h3>
  <ul><%=classmsg%></ul>
  <%=shuxinmsg%>
</div>
