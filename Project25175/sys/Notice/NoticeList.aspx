<%@ Page Language="C#" AutoEventWireup="true" Inherits="sys_Notice_NoticeList" %>
<%@ Register Src="~/sys/MyHeader.ascx" TagName="MyHeader" TagPrefix="uc" %>
<%@ Register Src="~/sys/MyFooter.ascx" TagName="MyFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>通知管理</title>
<script>function del(id) { if (confirm('确定删除？')) fetch('?did=' + id).then(function () { location.reload(); }); }
function reload() { location.reload(); }</script></head>
<body>
  <uc:MyHeader ID="MyHeader" runat="server" />
  <form method="get">标题 <input type="text" name="name" /><input type="submit" value="查询" /> <a href="NoticeAdd.aspx">添加通知</a></form>
  <table>
    <tr><th>标题</th><th>日期</th><th></th></tr>
    <asp:Repeater ID="rptData" runat="server"><ItemTemplate>
    <tr><td><%# Eval("n_title") %></td><td><%# Eval("n_date", "{0:yyyy-MM-dd}") %></td>
      <td><a href="NoticeEdit.aspx?id=<%# Eval("n_id") %>">编辑</a> <a href="javascript:del('<%# Eval("n_id") %>')">删除</a></td></tr>
    </ItemTemplate></asp:Repeater>
  </table>
  <asp:Literal ID="litPage" runat="server" />
  <uc:MyFooter ID="MyFooter" runat="server" />
</body>
</html>
