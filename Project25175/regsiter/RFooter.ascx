<%@ Control Language="C#" AutoEventWireup="true" Inherits="regsiter_RFooter" %>
<div class="footer"><a href="/sys/Login.aspx">管理员登录</a></div>
