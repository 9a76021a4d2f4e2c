<%@ Page Language="C#" AutoEventWireup="true" Inherits="sys_Meal_Meal_Edit" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>编辑菜品</title></head>
<body>
  <form id="form1" runat="server">
    <p>菜品名 <asp:TextBox ID="txtt_name" runat="server" /><asp:RequiredFieldValidator ID="rfvt_name" runat="server" ControlToValidate="txtt_name" ErrorMessage="请填写菜品名" /></p>
    <p>餐类 <asp:CheckBoxList ID="chk_type" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem>早餐</asp:ListItem><asp:ListItem>午餐</asp:ListItem><asp:ListItem>晚餐</asp:ListItem></asp:CheckBoxList></p>
    <p>状态 <asp:RadioButtonList ID="rbt_state" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="1" Selected="True">提供</asp:ListItem><asp:ListItem Value="0">停止提供</asp:ListItem></asp:RadioButtonList></p>
    <asp:Button ID="btnSubmit" runat="server" Text="保存" OnClick="btnSubmit_Click" />
  </form>
</body>
</html>
