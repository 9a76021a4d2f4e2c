<%@ Page Language="C#" AutoEventWireup="true" Inherits="RetrievePass_RPUser" %>
<%@ Register Src="~/regsiter/RHead.ascx" TagName="RHead" TagPrefix="uc" %>
<%@ Register Src="~/regsiter/RFooter.ascx" TagName="RFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>找回密码</title></head>
<body>
  <uc:RHead ID="RHead" runat="server" />
  <form id="from1" runat="server">
    <p>管理员手机号 <asp:TextBox ID="txtPhone" runat="server" /><asp:RequiredFieldValidator ID="rfvCustName" runat="server" ControlToValidate="txtPhone" ErrorMessage="请填写手机号" /></p>
    <asp:Button ID="btnSubmit" runat="server" Text="下一步" OnClick="btnSubmit_Click" />
  </form>
  <uc:RFooter ID="RFooter" runat="server" />
</body>
</html>
