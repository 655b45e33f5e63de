<%@ Page Language="C#" MasterPageFile="~/Default.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="BibliotekaWeb.Default1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <style type="text/css">
        .news { float: left; width: 600px; }
        .side { float: right; width: 280px; }
        .login td { padding: 2px 4px; }
        .download { margin-top: 16px; }
    </style>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <script type="text/javascript">
        // Texts of the login results that cbpLogin_Callback leaves in cp_ResultMessage.
        var loginMessages = {
            "error": "Pogrešno korisničko ime ili lozinka.",
            "errorcaptcha": "<%= HttpUtility.JavaScriptStringEncode((string)GetGlobalResourceObject("RC_Global", "MSG_WrongCaptcha")) %>"
        };

        // Shows the user what went wrong with the login; a good login has already gone on to the
        // administration.
        function cbpLogin_EndCallback(s, e) {
            var text = loginMessages[s.cp_ResultMessage];
            if (text)
                ShowMessage(text);
        }
    </script>
    <div class="news">
        <asp:SqlDataSource ID="ds_news" runat="server"
            ConnectionString="<%$ ConnectionStrings:BibliotekaWebConnectionString %>"
            ProviderName="<%$ ConnectionStrings:BibliotekaWebConnectionString.ProviderName %>"
            SelectCommand="SELECT ID_VIJESTI, DATUM_VIJESTI, NASLOV_VIJESTI, NASLOV_VIJESTI_HR, NASLOV_VIJESTI_SR, NASLOV_VIJESTI_EN, TEKST_VIJESTI, TEKST_VIJESTI_HR, TEKST_VIJESTI_SR, TEKST_VIJESTI_EN FROM VIJESTI WHERE active = true ORDER BY DATUM_VIJESTI DESC">
        </asp:SqlDataSource>
        <%-- Page_Load picks the header and text fields of the current culture. --%>
        <dx:ASPxNewsControl ID="newsControl" runat="server" DataSourceID="ds_news" ClientInstanceName="newsControl"
            HeaderTextField="NASLOV_VIJESTI" TextField="TEKST_VIJESTI" DateField="DATUM_VIJESTI" DateFormatString="dd.MM.yyyy"
            NavigateUrlField="ID_VIJESTI" NavigateUrlFormatString="News.aspx?news_id={0}"
            TailText="<%$ Resources:RC_Global, TailText_More %>" MaxItemCount="5">
        </dx:ASPxNewsControl>
    </div>
    <div class="side">
        <dx:ASPxObjectContainer ID="ASPxObjectContainer1" runat="server" ObjectUrl="~/Images/logo.png" AlternateText="Biblioteka" />
        <dx:ASPxCallbackPanel ID="cbpLogin" runat="server" ClientInstanceName="cbpLogin" OnCallback="cbpLogin_Callback" CssClass="login">
            <ClientSideEvents EndCallback="cbpLogin_EndCallback" />
            <PanelCollection>
                <dx:PanelContent runat="server">
                    <table>
                        <tr>
                            <td><dx:ASPxLabel ID="lblUsername" runat="server" Text="<%$ Resources:RC_Global, lblUsername_Text %>" AssociatedControlID="txtLogin" /></td>
                            <td><dx:ASPxTextBox ID="txtLogin" runat="server" ClientInstanceName="txtLogin" Width="150px" /></td>
                        </tr>
                        <tr>
                            <td><dx:ASPxLabel ID="lblPassword" runat="server" Text="<%$ Resources:RC_Global, lblPassword_Text %>" AssociatedControlID="txtPassword" /></td>
                            <td><dx:ASPxTextBox ID="txtPassword" runat="server" ClientInstanceName="txtPassword" Password="true" Width="150px" /></td>
                        </tr>
                        <tr>
                            <td colspan="2">
                                <dx:ASPxCaptcha ID="ASPxCaptchaLogin" runat="server" ClientInstanceName="ASPxCaptchaLogin">
                                    <TextBox NullText="<%$ Resources:RC_Global, CaptchaNullText %>" />
                                    <RefreshButton Text="<%$ Resources:RC_Global, CaptchaShowOtherCode %>" />
                                </dx:ASPxCaptcha>
                            </td>
                        </tr>
                        <tr>
                            <td></td>
                            <td>
                                <dx:ASPxHyperLink ID="hlLogin" runat="server" ClientInstanceName="hlLogin" Text="<%$ Resources:RC_Global, hlLogin_Text %>">
                                    <ClientSideEvents Click="function(s, e) { cbpLogin.PerformCallback(''); }" />
                                </dx:ASPxHyperLink>
                            </td>
                        </tr>
                    </table>
                </dx:PanelContent>
            </PanelCollection>
        </dx:ASPxCallbackPanel>
        <dx:ASPxObjectContainer ID="ASPxObjectContainer2" runat="server" />
        <dx:ASPxObjectContainer ID="ASPxObjectContainer3" runat="server" />
        <dx:ASPxObjectContainer ID="ASPxObjectContainer4" runat="server" />
        <div class="download">
            <asp:Literal ID="litDownload" runat="server" Text="<%$ Resources:RC_Global, litDownload_DownloadSoon %>" />
        </div>
    </div>
    <div style="clear: both"></div>
</asp:Content>
