<%@ Page Language="C#" AutoEventWireup="true" Inherits="sys_ValidCode" %>
