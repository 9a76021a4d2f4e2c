<%@ Page Language="C#" AutoEventWireup="true" Inherits="phone_ValidCode" %>
