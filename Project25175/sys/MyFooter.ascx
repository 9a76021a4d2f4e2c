<%@ Control Language="C#" AutoEventWireup="true" Inherits="sys_MyFooter" %>
<div class="footer">教师订餐管理</div>
