<%@ Page Language="C#" AutoEventWireup="true" Inherits="phone_UpdatePass" %>
<%@ Register Src="~/phone/MyHeader.ascx" TagName="MyHeader" TagPrefix="uc" %>
<%@ Register Src="~/phone/MyFooter.ascx" TagName="MyFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><meta name="viewport" content="width=device-width" /><title>修改资料</title></head>
<body>
  <uc:MyHeader ID="MyHeader" runat="server" />
  <form id="form1" runat="server">
    <p>姓名 <asp:TextBox ID="txtNewUser" runat="server" /><asp:RequiredFieldValidator ID="rfvNewUser" runat="server" ControlToValidate="txtNewUser" ErrorMessage="请填写姓名" /></p>
    <p>手机号（即登录名和密码） <asp:TextBox ID="txt_Phone" runat="server" /><asp:RequiredFieldValidator ID="rfvPhone" runat="server" ControlToValidate="txt_Phone" ErrorMessage="请填写手机号" /></p>
    <asp:Button ID="btnSubmit" runat="server" Text="保存" OnClick="btnSubmit_Click" />
  </form>
  <uc:MyFooter ID="MyFooter" runat="server" />
</body>
</html>
