<%@ Page Language="C#" AutoEventWireup="true" Inherits="sys_Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>管理员登录</title></head>
<body>
  <form id="form1" runat="server">
    <h1><asp:Literal ID="litSysName" runat="server" /></h1>
    <p>用户名 <asp:TextBox ID="txtUser" runat="server" />
      <asp:RequiredFieldValidator ID="rfvUser" runat="server" ControlToValidate="txtUser" ErrorMessage="请填写用户名" /></p>
    <p>密码 <asp:TextBox ID="txtPass" runat="server" TextMode="Password" />
      <asp:RequiredFieldValidator ID="rfvPass" runat="server" ControlToValidate="txtPass" ErrorMessage="请填写密码" /></p>
    <p>验证码 <input type="text" name="code" /> <img src="/sys/ValidCode.aspx" alt="验证码" onclick="this.src='/sys/ValidCode.aspx?'+Math.random()" /></p>
    <asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click" />
  </form>
</body>
</html>
