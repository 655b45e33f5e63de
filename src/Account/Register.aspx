<%@ Page Title="Registracija" Language="C#" AutoEventWireup="true" CodeBehind="Register.aspx.cs" Inherits="BibliotekaWeb.Account.Register" Theme="Aqua" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Registracija</title>
</head>
<body>
    <form id="form1" runat="server">
    <h2>Novi korisnički račun</h2>
    <asp:CreateUserWizard ID="RegisterUser" runat="server" EnableViewState="false" OnCreatedUser="RegisterUser_CreatedUser"
        UserNameLabelText="Korisničko ime:" PasswordLabelText="Lozinka:"
        ConfirmPasswordLabelText="Potvrda lozinke:" EmailLabelText="E-mail:" QuestionLabelText="Sigurnosno pitanje:"
        AnswerLabelText="Odgovor:" CreateUserButtonText="Kreiraj korisnika"
        ConfirmPasswordCompareErrorMessage="Lozinka i potvrda lozinke se ne slažu.">
        <WizardSteps>
            <asp:CreateUserWizardStep ID="RegisterUserWizardStep" runat="server" Title="Registracija" />
            <asp:CompleteWizardStep runat="server" />
        </WizardSteps>
    </asp:CreateUserWizard>
    </form>
</body>
</html>
