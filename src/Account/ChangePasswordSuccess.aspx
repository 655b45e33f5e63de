<%@ Page Title="Promjena lozinke" Language="C#" AutoEventWireup="true" CodeBehind="ChangePasswordSuccess.aspx.cs" Inherits="BibliotekaWeb.Account.ChangePasswordSuccess" Theme="Aqua" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Promjena lozinke</title>
</head>
<body>
    <form id="form1" runat="server">
    <h2>Promjena lozinke</h2>
    <p>Lozinka je uspješno promijenjena.</p>
    <p><a href="<%= ResolveUrl("~/") %>">Početna</a></p>
    </form>
</body>
</html>
