<%@ Page Language="C#" AutoEventWireup="true" Inherits="phone_Notice_NoticeDetail" %>
<%@ Register Src="~/phone/MyHeader.ascx" TagName="MyHeader" TagPrefix="uc" %>
<%@ Register Src="~/phone/MyFooter.ascx" TagName="MyFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><meta name="viewport" content="width=device-width" /><title>通知</title></head>
<body>
  <uc:MyHeader ID="MyHeader" runat="server" />
  <h2><asp:Literal ID="LitTitle" runat="server" /></h2>
  <div><asp:Literal ID="LitContent" runat="server" /></div>
  <a href="NoticeList.aspx">返回</a>
  <uc:MyFooter ID="MyFooter" runat="server" />
</body>
</html>
