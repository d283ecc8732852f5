<%@ Control Language="C#" Inherits="cn_search" %>
<form id="search" action="products_serach.aspx" method="post">
  <select name="ddlClass"><option value="0">品牌</option><%=classes%></select>
  <select name="ddlPrice"><option value="0">价格</option><%=prices%></select>
  <select name="ddlXJ"><option value="0">像素</option><%=cameras%></select>
  <select name="ddlWL"><option value="0">网络</option><%=networks%></select>
  <select name="ddlHX"><option value="0">铃声</option><%=rings%></select>
  <select name="ddlScreen"><option value="0">屏幕</option><%=screens%></select>
  <select name="ddlSystem"><option value="0">系统</option><%=systems%></select>
  <select name="ddlLY"><option value="-1">蓝牙</option><option value="1">支持</option><option value="0">不支持</option></select>
  <select name="ddlKZK"><option value="-1">扩展卡</option><option value="1">支持</option><option value="0">不支持</option></select>
  <select name="ddMP3"><option value="-1">MP3</option><option value="1">支持</option><option value="0">不支持</option></select>
  <select name="ddFM"><option value="-1">收音机</option><option value="1">支持</option><option value="0">不支持</option></select>
  名称：<input name="tbSName" type="text" size="12" />
  <input type="submit" value="搜索" />
</form>
