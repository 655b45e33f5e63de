<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminWelcome.aspx.cs" Inherits="BibliotekaWeb.Administration.AdminWelcome" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Biblioteka - administracija</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2><dx:ASPxLabel ID="lblWelcome" runat="server" /></h2>
        <p>Izaberite stavku u meniju s lijeve strane.</p>
        <uc:TimeoutControl ID="TimeoutControl1" runat="server" />
    </form>
</body>
</html>
