<%@ Page Language="C#" AutoEventWireup="true" Inherits="sys_UpdatePass" %>
<%@ Register Src="~/sys/MyHeader.ascx" TagName="MyHeader" TagPrefix="uc" %>
<%@ Register Src="~/sys/MyFooter.ascx" TagName="MyFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>修改密码</title></head>
<body>
  <uc:MyHeader ID="MyHeader" runat="server" />
  <form id="form1" runat="server">
    <p>原用户名 <asp:TextBox ID="txtsa_user" runat="server" /><asp:RequiredFieldValidator ID="rfvsa_user" runat="server" ControlToValidate="txtsa_user" ErrorMessage="请填写原用户名" /></p>
    <p>原密码 <asp:TextBox ID="txtsa_pass" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="rfvsa_pass" runat="server" ControlToValidate="txtsa_pass" ErrorMessage="请填写原密码" /></p>
    <p>新用户名 <asp:TextBox ID="txtNewUser" runat="server" /><asp:RequiredFieldValidator ID="rfvNewUser" runat="server" ControlToValidate="txtNewUser" ErrorMessage="请填写新用户名" /></p>
    <p>新密码 <asp:TextBox ID="txtNewPass" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="rfvNewPass" runat="server" ControlToValidate="txtNewPass" ErrorMessage="请填写新密码" /></p>
    <p>确认新密码 <asp:TextBox ID="txtNewPass2" runat="server" TextMode="Password" /><asp:CompareValidator ID="cvNewPass" runat="server" ControlToValidate="txtNewPass2" ControlToCompare="txtNewPass" ErrorMessage="两次密码不一致" /></p>
    <asp:Button ID="btnSubmit" runat="server" Text="保存" OnClick="btnSubmit_Click" />
  </form>
  <uc:MyFooter ID="MyFooter" runat="server" />
</body>
</html>
