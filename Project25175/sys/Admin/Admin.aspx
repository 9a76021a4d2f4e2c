<%@ Page Language="C#" AutoEventWireup="true" Inherits="sys_Admin_Admin" %>
<%@ Register Src="~/sys/MyHeader.ascx" TagName="MyHeader" TagPrefix="uc" %>
<%@ Register Src="~/sys/MyFooter.ascx" TagName="MyFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>管理员</title>
<script>function del(id) { if (confirm('确定删除？')) fetch('?did=' + id).then(function () { location.reload(); }); }
function reload() { location.reload(); }</script></head>
<body>
  <uc:MyHeader ID="MyHeader" runat="server" />
  <form method="get">姓名 <input type="text" name="name" /><input type="submit" value="查询" /> <a href="AdminAdd.aspx">添加管理员</a></form>
  <table>
    <tr><th>用户名</th><th>姓名</th><th>手机号</th><th></th></tr>
    <asp:Repeater ID="rptData" runat="server"><ItemTemplate>
    <tr><td><%# Eval("sa_user") %></td><td><%# Eval("sa_name") %></td><td><%# Eval("sa_phone") %></td><td><a href="javascript:del('<%# Eval("sa_id") %>')">删除</a></td></tr>
    </ItemTemplate></asp:Repeater>
  </table>
  <asp:Literal ID="litPage" runat="server" />
  <uc:MyFooter ID="MyFooter" runat="server" />
</body>
</html>
