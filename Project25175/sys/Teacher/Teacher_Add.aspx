<%@ Page Language="C#" AutoEventWireup="true" Inherits="sys_Teacher_Teacher_Add" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>添加教师</title></head>
<body>
  <form id="form1" runat="server">
    <p>姓名 <asp:TextBox ID="txtt_name" runat="server" /><asp:RequiredFieldValidator ID="rfvt_name" runat="server" ControlToValidate="txtt_name" ErrorMessage="请填写姓名" /></p>
    <p>手机号 <asp:TextBox ID="txtt_phone" runat="server" /><asp:RequiredFieldValidator ID="rfvt_phone" runat="server" ControlToValidate="txtt_phone" ErrorMessage="请填写手机号" /></p>
    <p>性别 <asp:DropDownList ID="ddlsex" runat="server"><asp:ListItem Value="" /><asp:ListItem>男</asp:ListItem><asp:ListItem>女</asp:ListItem></asp:DropDownList></p>
    <p>部门 <asp:DropDownList ID="ddlDept" runat="server" /></p>
    <p><asp:CheckBox ID="chkt_login" runat="server" Text="允许登录" /></p>
    <asp:Button ID="btnSubmit" runat="server" Text="保存" OnClick="btnSubmit_Click" />
  </form>
</body>
</html>
