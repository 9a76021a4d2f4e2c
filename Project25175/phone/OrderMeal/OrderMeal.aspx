<%@ Page Language="C#" AutoEventWireup="true" Inherits="phone_OrderMeal" %>
<%@ Register Src="~/phone/MyHeader.ascx" TagName="MyHeader" TagPrefix="uc" %>
<%@ Register Src="~/phone/MyFooter.ascx" TagName="MyFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><meta name="viewport" content="width=device-width" /><title>订餐</title></head>
<body>
  <uc:MyHeader ID="MyHeader" runat="server" />
  <form id="form1" runat="server">
    <h3>早餐</h3><p class="meal" data-meal='<%= jsonMeal1 %>'></p><p>最早可订 <%= time1 %>。<asp:Literal ID="LitText1" runat="server" /></p>
    <h3>中餐</h3><p class="meal" data-meal='<%= jsonMeal2 %>'></p><p>最早可订 <%= time2 %>。<asp:Literal ID="LitText2" runat="server" /></p>
    <h3>晚餐</h3><p class="meal" data-meal='<%= jsonMeal3 %>'></p><p>最早可订 <%= time3 %>。<asp:Literal ID="LitText3" runat="server" /></p>
    <fieldset><legend>今天</legend>
      <asp:CheckBox ID="cb_jrzc" runat="server" Text="早餐" /> <asp:CheckBox ID="cb_jrzwc" runat="server" Text="中餐" /> <asp:CheckBox ID="cb_jrwc" runat="server" Text="晚餐" />
      <asp:Button ID="btnCurrentOrder" runat="server" Text="预订今天" OnClick="btnCurrentOrder_Click" />
    </fieldset>
    <fieldset><legend>单日</legend>
      日期 <asp:TextBox ID="txtSingleStart" runat="server" />
      <asp:CheckBox ID="cb_single_zc" runat="server" Text="早餐" /> <asp:CheckBox ID="cb_single_zwc" runat="server" Text="中餐" /> <asp:CheckBox ID="cb_single_wc" runat="server" Text="晚餐" />
      <asp:Button ID="btnSingleSubmit" runat="server" Text="预订单日" OnClick="btnSingleSubmit_Click" />
    </fieldset>
    <fieldset><legend>一段时间</legend>
      从 <asp:TextBox ID="txtStart" runat="server" /> 到 <asp:TextBox ID="txtEnd" runat="server" />
      <asp:CheckBox ID="cbzc" runat="server" Text="早餐" /> <asp:CheckBox ID="cbzwc" runat="server" Text="中餐" /> <asp:CheckBox ID="cbwc" runat="server" Text="晚餐" />
      <asp:CheckBox ID="cbxql" runat="server" Text="含星期六" /> <asp:CheckBox ID="cbxqt" runat="server" Text="含星期日" />
      <asp:Button ID="btnSubmit" runat="server" Text="预订" OnClick="btnSubmit_Click" />
    </fieldset>
  </form>
  <script>document.querySelectorAll('.meal').forEach(function (p) {
    p.textContent = JSON.parse(p.getAttribute('data-meal')).map(function (m) { return m.value; }).join('、'); });</script>
  <uc:MyFooter ID="MyFooter" runat="server" />
</body>
</html>
