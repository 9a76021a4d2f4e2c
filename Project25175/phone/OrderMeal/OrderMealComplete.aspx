<%@ Page Language="C#" AutoEventWireup="true" Inherits="phone_OrderMealComplete" %>
<%@ Register Src="~/phone/MyHeader.ascx" TagName="MyHeader" TagPrefix="uc" %>
<%@ Register Src="~/phone/MyFooter.ascx" TagName="MyFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><meta name="viewport" content="width=device-width" /><title>订餐完成</title></head>
<body>
  <uc:MyHeader ID="MyHeader" runat="server" />
  <p>成功预订 <asp:Literal ID="litCount" runat="server" /> 餐；已过订餐时间 <asp:Literal ID="litGQ" runat="server" /> 餐；重复预订 <asp:Literal ID="litCF" runat="server" /> 餐。</p>
  <p><a href="OrderMeal.aspx">继续订餐</a> <a href="CurrentOrderMeal.aspx">我的订餐</a></p>
  <uc:MyFooter ID="MyFooter" runat="server" />
</body>
</html>
