<%@ Page Language="C#" AutoEventWireup="true" Inherits="regsiter_RegisterComplete" %>
<%@ Register Src="~/regsiter/RHead.ascx" TagName="RHead" TagPrefix="uc" %>
<%@ Register Src="~/regsiter/RFooter.ascx" TagName="RFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>注册完成</title></head>
<body>
  <uc:RHead ID="RHead" runat="server" />
  <p>本软件已获得授权。<a href="/sys/Login.aspx">登录</a></p>
  <uc:RFooter ID="RFooter" runat="server" />
</body>
</html>
