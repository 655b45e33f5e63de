<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GenerateSerial.aspx.cs" Inherits="BibliotekaWeb.GenerateSerial" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>Serijski broj</title>
</head>
<body>
    <form id="form1" runat="server">
    <dx:ASPxCallbackPanel ID="cbpSerial" runat="server" ClientInstanceName="cbpSerial" OnCallback="cbpSerial_Callback">
        <PanelCollection>
            <dx:PanelContent runat="server">
                <table>
                    <tr>
                        <td><dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Radna stanica:" AssociatedControlID="txtWorkstation" /></td>
                        <td><dx:ASPxTextBox ID="txtWorkstation" runat="server" ClientInstanceName="txtWorkstation" Width="250px" /></td>
                    </tr>
                    <tr>
                        <td><dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="Vlasnik aplikacije:" AssociatedControlID="txtAppOwner" /></td>
                        <td><dx:ASPxTextBox ID="txtAppOwner" runat="server" ClientInstanceName="txtAppOwner" Width="250px" /></td>
                    </tr>
                    <tr>
                        <td><dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="MAC adresa:" AssociatedControlID="txtMAC" /></td>
                        <td><dx:ASPxTextBox ID="txtMAC" runat="server" ClientInstanceName="txtMAC" Width="250px" /></td>
                    </tr>
                    <tr>
                        <td><dx:ASPxLabel ID="ASPxLabel4" runat="server" Text="Serijski broj:" AssociatedControlID="txtSerial" /></td>
                        <td><dx:ASPxTextBox ID="txtSerial" runat="server" ClientInstanceName="txtSerial" Width="250px" ReadOnly="true" /></td>
                    </tr>
                    <tr>
                        <td></td>
                        <td>
                            <dx:ASPxButton ID="btGenerateSerial" runat="server" ClientInstanceName="btGenerateSerial" Text="Generiši serijski broj" AutoPostBack="false">
                                <ClientSideEvents Click="function(s, e) { cbpSerial.PerformCallback(''); }" />
                            </dx:ASPxButton>
                        </td>
                    </tr>
                </table>
            </dx:PanelContent>
        </PanelCollection>
    </dx:ASPxCallbackPanel>
    </form>
</body>
</html>
