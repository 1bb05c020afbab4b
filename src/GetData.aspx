<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetData.aspx.cs" Inherits="WebApplication2.GetData" %>
<form id="form1" runat="server"></form>
