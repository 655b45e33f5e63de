<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="BibliotekaWeb.Administration.Login" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Biblioteka - administracija - prijava</title>
</head>
<body>
    <form id="form1" runat="server">
        <%-- The login is a callback of cbpLogin; a good one redirects to Home.aspx, a wrong one shows lblError. --%>
        <dx:ASPxCallbackPanel ID="cbpLogin" runat="server" ClientInstanceName="cbpLogin" OnCallback="cbpLogin_Callback" Width="360px">
            <PanelCollection>
                <dx:PanelContent runat="server">
                    <dx:ASPxRoundPanel ID="rpLogin" runat="server" HeaderText="Prijava na administraciju" Width="100%">
                        <PanelCollection>
                            <dx:PanelContent ID="PanelContent1" runat="server">
                                <table>
                                    <tr>
                                        <td><dx:ASPxLabel ID="lbl_UserCaption" runat="server" Text="Korisničko ime:" /></td>
                                        <td><dx:ASPxTextBox ID="txt_UserName" runat="server" Width="200px" /></td>
                                    </tr>
                                    <tr>
                                        <td><dx:ASPxLabel ID="lbl_PasswordCaption" runat="server" Text="Šifra:" /></td>
                                        <td><dx:ASPxTextBox ID="txt_Password" runat="server" Password="True" Width="200px" /></td>
                                    </tr>
                                    <tr>
                                        <td></td>
                                        <td>
                                            <dx:ASPxButton ID="btn_LogIn" runat="server" Text="Prijava" AutoPostBack="False">
                                                <ClientSideEvents Click="function(s, e) { cbpLogin.PerformCallback(''); }" />
                                            </dx:ASPxButton>
                                        </td>
                                    </tr>
                                </table>
                                <dx:ASPxLabel ID="lblError" runat="server" ClientVisible="False" ForeColor="Red" />
                            </dx:PanelContent>
                        </PanelCollection>
                    </dx:ASPxRoundPanel>
                </dx:PanelContent>
            </PanelCollection>
        </dx:ASPxCallbackPanel>
    </form>
</body>
</html>
