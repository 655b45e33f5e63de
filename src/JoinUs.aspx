<%@ Page Language="C#" MasterPageFile="~/Default.Master" AutoEventWireup="true" CodeBehind="JoinUs.aspx.cs" Inherits="BibliotekaWeb.JoinUs" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script type="text/javascript">
        // Tells the user that the request went once cbpSendRequest's callback has sent the mail.
        function cbpSendRequest_EndCallback(s, e) {
            if (s.cp_ResultMessage == "sent")
                ShowMessage("Zahtjev je poslan. Javit ćemo Vam se uskoro.");
        }
    </script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2><asp:Literal ID="litPridruziteSe" runat="server" Text="<%$ Resources:RC_Global, litPridruziteSe_Text %>" /></h2>
    <dx:ASPxCallbackPanel ID="cbpSendRequest" runat="server" ClientInstanceName="cbpSendRequest" OnCallback="cbpSendRequest_Callback">
        <ClientSideEvents EndCallback="cbpSendRequest_EndCallback" />
        <PanelCollection>
            <dx:PanelContent runat="server">
                <table>
                    <tr>
                        <td><dx:ASPxLabel ID="lblImePrezime" runat="server" Text="<%$ Resources:RC_Global, lblImePrezime_Text %>" AssociatedControlID="txtPrezimeIme" /></td>
                        <td><dx:ASPxTextBox ID="txtPrezimeIme" runat="server" ClientInstanceName="txtPrezimeIme" Width="300px" /></td>
                    </tr>
                    <tr>
                        <td><dx:ASPxLabel ID="lblUstanova" runat="server" Text="<%$ Resources:RC_Global, lblUstanova_Text %>" AssociatedControlID="txtUstanova" /></td>
                        <td><dx:ASPxTextBox ID="txtUstanova" runat="server" ClientInstanceName="txtUstanova" Width="300px" /></td>
                    </tr>
                    <tr>
                        <td><dx:ASPxLabel ID="lblAdresa" runat="server" Text="<%$ Resources:RC_Global, lblAdresa_Text %>" AssociatedControlID="txtAdresa" /></td>
                        <td><dx:ASPxTextBox ID="txtAdresa" runat="server" ClientInstanceName="txtAdresa" Width="300px" /></td>
                    </tr>
                    <tr>
                        <td><dx:ASPxLabel ID="lblPostanskiBroj" runat="server" Text="<%$ Resources:RC_Global, lblPostanskiBroj_Text %>" AssociatedControlID="txtPostanskiBroj" /></td>
                        <td><dx:ASPxTextBox ID="txtPostanskiBroj" runat="server" ClientInstanceName="txtPostanskiBroj" Width="300px" /></td>
                    </tr>
                    <tr>
                        <td><dx:ASPxLabel ID="lblMjesto" runat="server" Text="<%$ Resources:RC_Global, lblMjesto_Text %>" AssociatedControlID="txtMjesto" /></td>
                        <td><dx:ASPxTextBox ID="txtMjesto" runat="server" ClientInstanceName="txtMjesto" Width="300px" /></td>
                    </tr>
                    <tr>
                        <td><dx:ASPxLabel ID="lblTelefon" runat="server" Text="<%$ Resources:RC_Global, lblTelefon_Text %>" AssociatedControlID="txtTelefon" /></td>
                        <td><dx:ASPxTextBox ID="txtTelefon" runat="server" ClientInstanceName="txtTelefon" Width="300px" /></td>
                    </tr>
                    <tr>
                        <td><dx:ASPxLabel ID="lblEmail" runat="server" Text="<%$ Resources:RC_Global, lblEmail_Text %>" AssociatedControlID="txtEmail" /></td>
                        <td><dx:ASPxTextBox ID="txtEmail" runat="server" ClientInstanceName="txtEmail" Width="300px" /></td>
                    </tr>
                    <tr>
                        <td><dx:ASPxLabel ID="lblWeb" runat="server" Text="<%$ Resources:RC_Global, lblWeb_Text %>" AssociatedControlID="txtWeb" /></td>
                        <td><dx:ASPxTextBox ID="txtWeb" runat="server" ClientInstanceName="txtWeb" Width="300px" /></td>
                    </tr>
                    <tr>
                        <td><dx:ASPxLabel ID="lblNapomena" runat="server" Text="<%$ Resources:RC_Global, lblNapomena_Text %>" AssociatedControlID="txtNapomena" /></td>
                        <td><dx:ASPxMemo ID="txtNapomena" runat="server" ClientInstanceName="txtNapomena" Width="300px" Rows="5" /></td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>
                            <dx:ASPxHyperLink ID="hlSendRequest" runat="server" ClientInstanceName="hlSendRequest" Text="<%$ Resources:RC_Global, hlSendRequest_Text %>">
                                <ClientSideEvents Click="function(s, e) { cbpSendRequest.PerformCallback(''); }" />
                            </dx:ASPxHyperLink>
                        </td>
                    </tr>
                </table>
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxCallbackPanel>
</asp:Content>
