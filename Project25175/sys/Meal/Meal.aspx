<%@ Page Language="C#" AutoEventWireup="true" Inherits="sys_Meal_Meal" %>
<%@ Register Src="~/sys/MyHeader.ascx" TagName="MyHeader" TagPrefix="uc" %>
<%@ Register Src="~/sys/MyFooter.ascx" TagName="MyFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>菜品管理</title>
<script>function del(id) { if (confirm('确定删除？')) fetch('?did=' + id).then(function () { location.reload(); }); }
function reload() { location.reload(); }</script></head>
<body>
  <uc:MyHeader ID="MyHeader" runat="server" />
  <p><a href="?type=1">早餐</a> <a href="?type=2">午餐</a> <a href="?type=3">晚餐</a> <a href="Meal_Add.aspx">添加菜品</a></p>
  <table>
    <tr><th>菜品名</th><th>餐类</th><th>状态</th><th></th></tr>
    <asp:Repeater ID="rptData" runat="server"><ItemTemplate>
    <tr><td><%# Eval("m_name") %></td><td><%# Eval("m_type") %></td><td><%# Eval("m_state").ToString() == "1" ? "提供" : "停止提供" %></td>
      <td><a href="Meal_Edit.aspx?id=<%# Eval("m_id") %>">编辑</a> <a href="javascript:del('<%# Eval("m_id") %>')">删除</a></td></tr>
    </ItemTemplate></asp:Repeater>
  </table>
  <asp:Literal ID="litPage" runat="server" />
  <uc:MyFooter ID="MyFooter" runat="server" />
</body>
</html>
