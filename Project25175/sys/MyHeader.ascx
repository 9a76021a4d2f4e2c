<%@ Control Language="C#" AutoEventWireup="true" Inherits="sys_MyHeader" %>
<div class="header">
  <a href="/sys/Main.aspx"><asp:Literal ID="litTitle" runat="server" /></a>
  <ul class="nav">
    <li><a href="/sys/Main.aspx">订餐统计</a></li>
    <li><a href="/sys/Teacher/Teacher.aspx">教师管理</a></li>
    <li><a href="/sys/Meal/Meal.aspx">菜品管理</a></li>
    <li><a href="/sys/Notice/NoticeList.aspx">通知管理</a></li>
    <li><a href="/sys/Config.aspx">系统设置</a></li>
    <li id="adminadd" runat="server"><a href="/sys/Admin/Admin.aspx">管理员</a></li>
    <li><a href="/sys/UpdatePass.aspx">修改密码</a></li>
    <li><a href="/sys/index_Question.aspx">密保问题</a></li>
    <li><a href="/sys/Login.aspx?e=1">退出</a></li>
  </ul>
  <ul class="product"><asp:Literal ID="Lit_Product" runat="server" /></ul>
</div>
<h2><asp:Literal ID="litTitle2" runat="server" /></h2>
