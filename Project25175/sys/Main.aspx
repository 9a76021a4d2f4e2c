<%@ Page Language="C#" AutoEventWireup="true" Inherits="sys_Main" %>
<%@ Register Src="~/sys/MyHeader.ascx" TagName="MyHeader" TagPrefix="uc" %>
<%@ Register Src="~/sys/MyFooter.ascx" TagName="MyFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>订餐统计</title></head>
<body>
  <uc:MyHeader ID="MyHeader" runat="server" />
  <form method="get" action="/sys/Main.aspx">
    日期 <input type="date" name="date" value="<%= sDate.ToString("yyyy-MM-dd") %>" />
    <a href="?date=<%= sDate.ToString("yyyy-MM-dd") %>&amp;mclass=1">早餐</a>
    <a href="?date=<%= sDate.ToString("yyyy-MM-dd") %>&amp;mclass=2">中餐</a>
    <a href="?date=<%= sDate.ToString("yyyy-MM-dd") %>&amp;mclass=3">晚餐</a>
    <input type="hidden" name="mclass" value="<%= mclass %>" /><input type="submit" value="查询" />
  </form>
  <p><asp:Literal ID="litSDate" runat="server" /> <%= GetMClassName(mclass) %>：共 <asp:Literal ID="litCount" runat="server" /> 人订餐，订餐截止 <%= OrderEndDate.ToString("yyyy-MM-dd HH:mm") %>
    <a href="?excel=1&amp;date=<%= sDate.ToString("yyyy-MM-dd") %>&amp;mclass=<%= mclass %>">导出订餐教师</a>
    <a href="?excel=1&amp;wdc=1&amp;date=<%= sDate.ToString("yyyy-MM-dd") %>&amp;mclass=<%= mclass %>">导出未订餐教师</a></p>
  <table>
    <tr><th>姓名</th><th>部门</th><th>手机号</th><th>用餐</th><th>备注</th><th>订餐时间</th></tr>
    <asp:Repeater ID="rptData" runat="server"><ItemTemplate>
    <tr><td><%# Eval("t_name") %></td><td><%# Eval("t_dept") %></td><td><%# Eval("t_phone") %></td><td><%# GetMClassName(Convert.ToInt32(Eval("om_mclass"))) %></td><td><%# Eval("om_remark") %></td><td><%# Eval("om_cdate") %></td></tr>
    </ItemTemplate></asp:Repeater>
  </table>
  <uc:MyFooter ID="MyFooter" runat="server" />
</body>
</html>
