<%@ Page Language="C#" AutoEventWireup="true" Inherits="phone_Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><meta name="viewport" content="width=device-width" /><title>教师登录</title></head>
<body>
  <form id="form1" runat="server">
    <h1><asp:Literal ID="litSysName" runat="server" /></h1>
    <p>手机号 <asp:TextBox ID="txtUser" runat="server" /><asp:RequiredFieldValidator ID="rfvUser" runat="server" ControlToValidate="txtUser" ErrorMessage="请填写手机号" /></p>
    <p>密码 <asp:TextBox ID="txtPass" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="rfvPass" runat="server" ControlToValidate="txtPass" ErrorMessage="请填写密码" /></p>
    <p>验证码 <input type="text" name="code" /> <img src="/phone/ValidCode.aspx" alt="验证码" onclick="this.src='/phone/ValidCode.aspx?'+Math.random()" /></p>
    <p><asp:CheckBox ID="cbAutoLogin" runat="server" Text="自动登录" /></p>
    <asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click" />
    <a href="/phone/Register.aspx">注册</a>
  </form>
</body>
</html>
