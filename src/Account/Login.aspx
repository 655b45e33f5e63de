<%@ Page Title="Prijava" Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="BibliotekaWeb.Account.Login" Theme="Aqua" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Prijava</title>
</head>
<body>
    <form id="form1" runat="server">
    <h2>Prijava</h2>
    <p>
        Unesite korisničko ime i lozinku.
        <asp:HyperLink ID="RegisterHyperLink" runat="server" EnableViewState="false">Registrujte se</asp:HyperLink>
        ako nemate korisnički račun.
    </p>
    <asp:Login ID="LoginUser" runat="server" EnableViewState="false" TitleText=""
        UserNameLabelText="Korisničko ime:" PasswordLabelText="Lozinka:" RememberMeText="Zapamti me"
        LoginButtonText="Prijava" FailureText="Prijava nije uspjela. Provjerite korisničko ime i lozinku."
        UserNameRequiredErrorMessage="Korisničko ime je obavezno." PasswordRequiredErrorMessage="Lozinka je obavezna." />
    </form>
</body>
</html>
