<%@ Page Language="C#" AutoEventWireup="true" Inherits="sys_Teacher_Teacher" %>
<%@ Register Src="~/sys/MyHeader.ascx" TagName="MyHeader" TagPrefix="uc" %>
<%@ Register Src="~/sys/MyFooter.ascx" TagName="MyFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>教师管理</title>
<script>function del(id) { if (confirm('确定删除？')) fetch('?did=' + id).then(function () { location.reload(); }); }
function reload() { location.reload(); }</script></head>
<body>
  <uc:MyHeader ID="MyHeader" runat="server" />
  <form method="get">姓名 <input type="text" name="name" /><input type="submit" value="查询" /> <a href="Teacher_Add.aspx">添加教师</a></form>
  <table>
    <tr><th>姓名</th><th>手机号</th><th>性别</th><th>部门</th><th>允许登录</th><th></th></tr>
    <asp:Repeater ID="rptData" runat="server"><ItemTemplate>
    <tr><td><%# Eval("t_name") %></td><td><%# Eval("t_phone") %></td><td><%# Eval("t_sex") %></td><td><%# Eval("t_dept") %></td><td><%# Eval("t_login") %></td>
      <td><a href="Teacher_Edit.aspx?id=<%# Eval("id") %>">编辑</a> <a href="javascript:del('<%# Eval("id") %>')">删除</a></td></tr>
    </ItemTemplate></asp:Repeater>
  </table>
  <asp:Literal ID="litPage" runat="server" />
  <uc:MyFooter ID="MyFooter" runat="server" />
</body>
</html>
