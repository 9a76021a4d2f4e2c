<%@ Page Language="C#" AutoEventWireup="true" Inherits="System.Web.UI.Page" %>
<%@ Register Src="~/phone/MyHeader.ascx" TagName="MyHeader" TagPrefix="uc" %>
<%@ Register Src="~/phone/MyFooter.ascx" TagName="MyFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><meta name="viewport" content="width=device-width" /><title>修改完成</title></head>
<body>
  <uc:MyHeader ID="MyHeader" runat="server" />
  <p>已保存修改，请用新手机号重新登录。</p>
  <p><a href="/phone/Login.aspx?e=1">重新登录</a></p>
  <uc:MyFooter ID="MyFooter" runat="server" />
</body>
</html>
