<%@ Page Language="C#" AutoEventWireup="true" Inherits="_Default" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><meta name="viewport" content="width=device-width" /><title><asp:Literal ID="litSysName" runat="server" /></title></head>
<body>
  <h1><%= litSysName.Text %></h1>
  <ul>
    <li><a href="/phone/Login.aspx">教师登录</a></li>
    <li><a href="/phone/Register.aspx">教师注册</a></li>
    <li><a href="/sys/Login.aspx">管理员登录</a></li>
  </ul>
</body>
</html>
