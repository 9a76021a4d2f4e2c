<%@ Control Language="C#" AutoEventWireup="true" Inherits="phone_MyHeader" %>
<div class="header">
  <span class="name"><asp:Literal ID="litName" runat="server" /></span>
  <a href="/phone/OrderMeal/OrderMeal.aspx">订餐</a>
  <a href="/phone/OrderMeal/CurrentOrderMeal.aspx">我的订餐</a>
  <a href="/phone/Notice/NoticeList.aspx">通知</a>
  <a href="/phone/UpdatePass.aspx">修改资料</a>
  <a href="/phone/Login.aspx?e=1">退出</a>
  <ul class="product"><asp:Literal ID="Lit_Product" runat="server" /></ul>
</div>
