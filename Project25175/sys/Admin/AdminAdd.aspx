<%@ Page Language="C#" AutoEventWireup="true" Inherits="sys_Admin_AdminAdd" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>添加管理员</title></head>
<body>
  <form id="from1" runat="server">
    <p>用户名 <asp:TextBox ID="txtsa_user" runat="server" /><asp:RequiredFieldValidator ID="rfvsa_user" runat="server" ControlToValidate="txtsa_user" ErrorMessage="请填写用户名" /></p>
    <p>密码 <asp:TextBox ID="txtsa_pass" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="rfvsa_pass" runat="server" ControlToValidate="txtsa_pass" ErrorMessage="请填写密码" /></p>
    <p>姓名 <asp:TextBox ID="txtsa_name" runat="server" /><asp:RequiredFieldValidator ID="rfvsa_name" runat="server" ControlToValidate="txtsa_name" ErrorMessage="请填写姓名" /></p>
    <p>手机号 <asp:TextBox ID="txt_phone" runat="server" /><asp:RequiredFieldValidator ID="rfvphone" runat="server" ControlToValidate="txt_phone" ErrorMessage="请填写手机号" /></p>
    <p>密保问题 <asp:TextBox ID="txtsa_question" runat="server" /><asp:RequiredFieldValidator ID="rfvsa_question" runat="server" ControlToValidate="txtsa_question" ErrorMessage="请填写密保问题" /></p>
    <p>密保答案 <asp:TextBox ID="txtsa_answer" runat="server" /><asp:RequiredFieldValidator ID="rfvsa_answer" runat="server" ControlToValidate="txtsa_answer" ErrorMessage="请填写密保答案" /></p>
    <asp:Button ID="btnSubmit" runat="server" Text="保存" OnClick="btnSubmit_Click" />
  </form>
</body>
</html>
