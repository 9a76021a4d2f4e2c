<%@ Page Language="C#" AutoEventWireup="true" Inherits="sys_Config" %>
<%@ Register Src="~/sys/MyHeader.ascx" TagName="MyHeader" TagPrefix="uc" %>
<%@ Register Src="~/sys/MyFooter.ascx" TagName="MyFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>系统设置</title></head>
<body>
  <uc:MyHeader ID="MyHeader" runat="server" />
  <form id="form1" runat="server">
    <p>系统名称 <asp:TextBox ID="txtt_name" runat="server" /></p>
    <p>早餐提前订餐小时 <asp:TextBox ID="txt_time1" runat="server" /></p>
    <p>午餐提前订餐小时 <asp:TextBox ID="txt_time2" runat="server" /></p>
    <p>晚餐提前订餐小时 <asp:TextBox ID="txt_time3" runat="server" /></p>
    <p>部门（以,分隔） <asp:TextBox ID="txt_dept" runat="server" /></p>
    <asp:Button ID="btnSubmit" runat="server" Text="保存" OnClick="btnSubmit_Click" />
  </form>
  <uc:MyFooter ID="MyFooter" runat="server" />
</body>
</html>
