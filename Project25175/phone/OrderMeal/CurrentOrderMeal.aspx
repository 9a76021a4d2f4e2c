<%@ Page Language="C#" AutoEventWireup="true" Inherits="phone_OrderMeal_CurrentOrderMeal" %>
<%@ Register Src="~/phone/MyHeader.ascx" TagName="MyHeader" TagPrefix="uc" %>
<%@ Register Src="~/phone/MyFooter.ascx" TagName="MyFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><meta name="viewport" content="width=device-width" /><title>我的订餐</title></head>
<body>
  <uc:MyHeader ID="MyHeader" runat="server" />
  <ul id="list">
    <asp:Repeater ID="rptData" runat="server"><ItemTemplate>
    <li><%# ((DateTime)Eval("om_mdate")).ToString("ddd yyyy年MM月dd日") %> <%# GetMClassName((int)Eval("om_mclass")) %> <a href="javascript:cancel('<%# Eval("om_id") %>')">取消</a></li>
    </ItemTemplate></asp:Repeater>
  </ul>
  <a id="more" href="javascript:more()" style="<%= sDate == "" ? "display:none" : "" %>">加载更多</a>
  <script>var mdate = '<%= sDate %>', mc = <%= sMc %>;
  function cancel(id) { fetch('?dlist=' + id).then(function (r) { return r.json(); }).then(function (d) {
    alert(d.state == 1 ? '已取消' : '已过取消时间，无法取消'); location.reload(); }); }
  function more() { fetch('?date=' + mdate + '&mc=' + mc).then(function (r) { return r.json(); }).then(function (d) {
    d.list.forEach(function (o) { var li = document.createElement('li'); li.textContent = o.date + ' ' + o['class'] + ' ';
      var a = document.createElement('a'); a.href = "javascript:cancel('" + o.id + "')"; a.textContent = '取消'; li.appendChild(a); document.getElementById('list').appendChild(li); });
    mdate = d.mdate; mc = d.mc; if (!mdate) document.getElementById('more').style.display = 'none'; }); }</script>
  <uc:MyFooter ID="MyFooter" runat="server" />
</body>
</html>
