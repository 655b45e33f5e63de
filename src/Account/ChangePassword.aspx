<%@ Page Title="Promjena lozinke" Language="C#" AutoEventWireup="true" CodeBehind="ChangePassword.aspx.cs" Inherits="BibliotekaWeb.Account.ChangePassword" Theme="Aqua" %>

<script runat="server">
    // Mono's ChangePassword shows its own success view and never reads SuccessPageUrl, so the
    // page goes there itself once the password has changed.
    protected void ChangeUserPassword_ChangedPassword(object sender, EventArgs e)
    {
        Response.Redirect(ChangeUserPassword.SuccessPageUrl);
    }
</script>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Promjena lozinke</title>
</head>
<body>
    <form id="form1" runat="server">
    <h2>Promjena lozinke</h2>
    <asp:ChangePassword ID="ChangeUserPassword" runat="server" EnableViewState="false"
        SuccessPageUrl="~/Account/ChangePasswordSuccess.aspx" CancelDestinationPageUrl="~/"
        OnChangedPassword="ChangeUserPassword_ChangedPassword"
        ChangePasswordTitleText="" PasswordLabelText="Stara lozinka:" NewPasswordLabelText="Nova lozinka:"
        ConfirmNewPasswordLabelText="Potvrda nove lozinke:" ChangePasswordButtonText="Promijeni lozinku"
        CancelButtonText="Odustani" ChangePasswordFailureText="Promjena lozinke nije uspjela. Stara lozinka nije ispravna ili nova nije dovoljno jaka."
        ConfirmPasswordCompareErrorMessage="Nova lozinka i potvrda se ne slažu." />
    </form>
</body>
</html>
