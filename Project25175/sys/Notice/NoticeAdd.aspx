<%@ Page Language="C#" AutoEventWireup="true" Inherits="sys_Notice_NoticeAdd" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>添加通知</title></head>
<body>
  <form id="form1" runat="server">
    <p>标题 <asp:TextBox ID="txtn_title" runat="server" /><asp:RequiredFieldValidator ID="rfvn_title" runat="server" ControlToValidate="txtn_title" ErrorMessage="请填写标题" /></p>
    <p>日期 <asp:TextBox ID="txtn_date" runat="server" /><asp:RequiredFieldValidator ID="rfvn_date" runat="server" ControlToValidate="txtn_date" ErrorMessage="请填写日期" /></p>
    <p>内容 <asp:TextBox ID="txtn_content" runat="server" TextMode="MultiLine" /></p>
    <asp:Button ID="btnSubmit" runat="server" Text="保存" OnClick="btnSubmit_Click" />
  </form>
</body>
</html>
