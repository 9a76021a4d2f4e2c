<%@ Page Language="C#" AutoEventWireup="true" Inherits="sys_index_Question" %>
<%@ Register Src="~/sys/MyHeader.ascx" TagName="MyHeader" TagPrefix="uc" %>
<%@ Register Src="~/sys/MyFooter.ascx" TagName="MyFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>密保问题</title></head>
<body>
  <uc:MyHeader ID="MyHeader" runat="server" />
  <form id="form1" runat="server">
    <p>原提问 <asp:Literal ID="litOldQuestion" runat="server" /></p>
    <p>原回答 <asp:TextBox ID="txtOldAnswer" runat="server" /></p>
    <p>手机号 <asp:TextBox ID="txt_phone" runat="server" /></p>
    <p>新提问 <asp:TextBox ID="txtNewQuestion" runat="server" /><asp:RequiredFieldValidator ID="rfvNewQuestion" runat="server" ControlToValidate="txtNewQuestion" ErrorMessage="请填写新提问" /></p>
    <p>新回答 <asp:TextBox ID="txtNewAnswer" runat="server" /><asp:RequiredFieldValidator ID="rfvNewAnswer" runat="server" ControlToValidate="txtNewAnswer" ErrorMessage="请填写新回答" /></p>
    <asp:Button ID="btnSubmit" runat="server" Text="保存" OnClick="btnSubmit_Click" />
  </form>
  <uc:MyFooter ID="MyFooter" runat="server" />
</body>
</html>
