<%@ Page Language="C#" AutoEventWireup="true" Inherits="phone_Notice_NoticeList" %>
<%@ Register Src="~/phone/MyHeader.ascx" TagName="MyHeader" TagPrefix="uc" %>
<%@ Register Src="~/phone/MyFooter.ascx" TagName="MyFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><meta name="viewport" content="width=device-width" /><title>通知</title></head>
<body>
  <uc:MyHeader ID="MyHeader" runat="server" />
  <ul id="list">
    <asp:Repeater ID="rptData" runat="server"><ItemTemplate>
    <li><a href="NoticeDetail.aspx?id=<%# Eval("n_id") %>"><%# Eval("n_title") %></a> <%# Eval("n_date", "{0:yyyy-MM-dd}") %></li>
    </ItemTemplate></asp:Repeater>
  </ul>
  <a id="more" href="javascript:more()">加载更多</a>
  <script>var index = 2;
  function more() { fetch('?index=' + index++).then(function (r) { return r.json(); }).then(function (d) {
    d.list.forEach(function (n) { var li = document.createElement('li'); li.innerHTML = '<a href="NoticeDetail.aspx?id=' + n.id + '"></a> ' + n.date; li.firstChild.textContent = n.title; document.getElementById('list').appendChild(li); });
    if (d.canload == -1) document.getElementById('more').style.display = 'none'; }); }</script>
  <uc:MyFooter ID="MyFooter" runat="server" />
</body>
</html>
