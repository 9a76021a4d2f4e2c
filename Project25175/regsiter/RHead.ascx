<%@ Control Language="C#" AutoEventWireup="true" Inherits="regsiter_RHead" %>
<div class="header"><a href="/Default.aspx">教师订餐系统</a></div>
