<%@ Page Language="C#" AutoEventWireup="true" Inherits="Project25175.Register" %>
<%@ Register Src="~/regsiter/RHead.ascx" TagName="RHead" TagPrefix="uc" %>
<%@ Register Src="~/regsiter/RFooter.ascx" TagName="RFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>软件授权注册</title></head>
<body>
  <uc:RHead ID="RHead" runat="server" />
  <form id="from1" runat="server">
    <p>单位名称 <asp:TextBox ID="TxtCustName" runat="server" /><asp:RequiredFieldValidator ID="rfvCustName" runat="server" ControlToValidate="TxtCustName" ErrorMessage="请填写单位名称" /></p>
    <p>联系人 <asp:TextBox ID="TxtContacts" runat="server" /><asp:RequiredFieldValidator ID="rfvTxtContacts" runat="server" ControlToValidate="TxtContacts" ErrorMessage="请填写联系人" /></p>
    <p>QQ <asp:TextBox ID="TxtQQ" runat="server" /><asp:RequiredFieldValidator ID="rfvQQ" runat="server" ControlToValidate="TxtQQ" ErrorMessage="请填写QQ" /></p>
    <p>手机号 <asp:TextBox ID="TxtTelePhone" runat="server" /><asp:RequiredFieldValidator ID="rfvTxtTelePhone" runat="server" ControlToValidate="TxtTelePhone" ErrorMessage="请填写手机号" /></p>
    <p>邮箱 <asp:TextBox ID="TxtEmail" runat="server" /><asp:RequiredFieldValidator ID="rfvTxtEmail" runat="server" ControlToValidate="TxtEmail" ErrorMessage="请填写邮箱" /></p>
    <p>管理员用户名 <asp:TextBox ID="txtt_user" runat="server" /><asp:RequiredFieldValidator ID="rfvt_user" runat="server" ControlToValidate="txtt_user" ErrorMessage="请填写用户名" /><asp:RegularExpressionValidator ID="revtxtu_user" runat="server" ControlToValidate="txtt_user" ValidationExpression="\w{2,50}" ErrorMessage="用户名为2-50位字母、数字或下划线" /></p>
    <p>密码 <asp:TextBox ID="txtt_pass" runat="server" TextMode="Password" /><asp:RequiredFieldValidator ID="rfvt_pass" runat="server" ControlToValidate="txtt_pass" ErrorMessage="请填写密码" /></p>
    <p>确认密码 <asp:TextBox ID="txtt_pass2" runat="server" TextMode="Password" /><asp:CompareValidator ID="cbpass" runat="server" ControlToValidate="txtt_pass2" ControlToCompare="txtt_pass" ErrorMessage="两次密码不一致" /></p>
    <p>密保问题 <asp:TextBox ID="txtNewQuestion" runat="server" /><asp:RequiredFieldValidator ID="rfvNewQuestion" runat="server" ControlToValidate="txtNewQuestion" ErrorMessage="请填写密保问题" /></p>
    <p>密保答案 <asp:TextBox ID="txtNewAnswer" runat="server" /><asp:RequiredFieldValidator ID="rfvNewAnswer" runat="server" ControlToValidate="txtNewAnswer" ErrorMessage="请填写密保答案" /></p>
    <asp:Button ID="btnSubmit" runat="server" Text="申请授权" OnClick="btnSubmit_Click" />
  </form>
  <uc:RFooter ID="RFooter" runat="server" />
</body>
</html>
