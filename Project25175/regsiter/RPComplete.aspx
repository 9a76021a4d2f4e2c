<%@ Page Language="C#" AutoEventWireup="true" Inherits="regsiter_RPComplete" %>
<%@ Register Src="~/regsiter/RHead.ascx" TagName="RHead" TagPrefix="uc" %>
<%@ Register Src="~/regsiter/RFooter.ascx" TagName="RFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>找回密码</title></head>
<body>
  <uc:RHead ID="RHead" runat="server" />
  <p>已设置新的用户名和密码。<a href="/sys/Login.aspx">登录</a></p>
  <uc:RFooter ID="RFooter" runat="server" />
</body>
</html>
