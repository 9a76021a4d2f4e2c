<%@ Page Language="C#" AutoEventWireup="true" Inherits="phone_CensorSubmit_SubmitComplete" %>
<%@ Register Src="~/phone/MyHeader.ascx" TagName="MyHeader" TagPrefix="uc" %>
<%@ Register Src="~/phone/MyFooter.ascx" TagName="MyFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><meta name="viewport" content="width=device-width" /><title>提交完成</title></head>
<body>
  <uc:MyHeader ID="MyHeader" runat="server" />
  <p>已提交。</p>
  <p><a href="/phone/OrderMeal/OrderMeal.aspx">返回</a></p>
  <uc:MyFooter ID="MyFooter" runat="server" />
</body>
</html>
