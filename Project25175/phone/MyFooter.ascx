<%@ Control Language="C#" AutoEventWireup="true" Inherits="phone_MyFooter" %>
<div class="footer">教师订餐</div>
