<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Home.aspx.cs" Inherits="BibliotekaWeb.Administration.Home" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>Biblioteka - administracija</title>
    <script type="text/javascript">
        // Stores the chosen skin in the theme cookie BasePage reads, then reloads the page.
        function OnSkinChanged(s, e) {
            document.cookie = DXCurrentThemeCookieName + "=" + encodeURIComponent(s.GetValue()) + "; path=/";
            loadingPanel.Show();
            window.location.reload();
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <dx:ASPxLoadingPanel ID="loadingPanel" runat="server" ClientInstanceName="loadingPanel" Modal="True" Text="Učitavanje..." />
        <table style="width: 100%">
            <tr>
                <td>
                    <dx:ASPxImage ID="ASPxImage1" runat="server" ImageUrl="~/Images/logo.png" AlternateText="Biblioteka" />
                </td>
                <td style="text-align: right">
                    <div id="div_Styles" runat="server">
                        Izgled:
                        <dx:ASPxComboBox ID="cbSkins" runat="server" ClientInstanceName="cbSkins" DataSourceID="XmlThemes"
                            TextField="Text" ValueField="Name" OnDataBound="cbSkins_DataBound" Width="120px">
                            <ClientSideEvents SelectedIndexChanged="OnSkinChanged" />
                        </dx:ASPxComboBox>
                        <asp:XmlDataSource ID="XmlThemes" runat="server" DataFile="~/App_Data/Themes.xml" XPath="Themes/Theme" />
                    </div>
                    Korisnik: <dx:ASPxLabel ID="lblUser" runat="server" Font-Bold="True" />
                    &nbsp;<asp:LinkButton ID="lnkLogout" runat="server" Text="Odjava" OnClick="lnkLogout_Click" CausesValidation="False" />
                </td>
            </tr>
        </table>
        <dx:ASPxSplitter ID="splMain" runat="server" ClientInstanceName="splMain" Width="100%" Height="640px">
            <Panes>
                <dx:SplitterPane Name="NavPane" Size="250px">
                    <ContentCollection>
                        <dx:SplitterContentControl ID="SplitterContentControl1" runat="server">
                            <%-- Each item opens its page in the content pane's iframe (contentUrlPane). --%>
                            <dx:ASPxNavBar ID="nbMain" runat="server" ClientInstanceName="nbMain" Width="100%">
                                <Groups>
                                    <dx:NavBarGroup Text="Administracija">
                                        <Items>
                                            <dx:NavBarItem Text="Korisnici" NavigateUrl="Users.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Korisnici i biblioteke" NavigateUrl="UserLibrary.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Kantoni" NavigateUrl="Cantons.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Grupe biblioteka" NavigateUrl="Groups.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Biblioteke" NavigateUrl="Libraries.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Vijesti" NavigateUrl="News.aspx" Target="contentUrlPane" />
                                        </Items>
                                    </dx:NavBarGroup>
                                    <dx:NavBarGroup Text="Registracije">
                                        <Items>
                                            <dx:NavBarItem Text="Registracije" NavigateUrl="RegistrationInfo.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Prekoračenja registracija" NavigateUrl="RegistrationExceeded.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Zahtjevi za serijske brojeve" NavigateUrl="SerialRequests.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Generisani serijski brojevi" NavigateUrl="GeneratedSerialNumbers.aspx" Target="contentUrlPane" />
                                        </Items>
                                    </dx:NavBarGroup>
                                    <dx:NavBarGroup Text="Logovi">
                                        <Items>
                                            <dx:NavBarItem Text="Log grešaka" NavigateUrl="ErrorLog.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Log aktivnosti korisnika" NavigateUrl="UserActivityLog.aspx" Target="contentUrlPane" />
                                        </Items>
                                    </dx:NavBarGroup>
                                    <dx:NavBarGroup Text="Biblioteka">
                                        <Items>
                                            <dx:NavBarItem Text="Log aktivnosti biblioteke" NavigateUrl="LibraryActivityLog.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Bibliotečka građa" NavigateUrl="LibraryMaterial.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Članovi" NavigateUrl="Members.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Posudbe" NavigateUrl="Checkouts.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Kašnjenja" NavigateUrl="Delays.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Deziderati" NavigateUrl="Desiderats.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Prijedlozi, pohvale i kritike" NavigateUrl="UserFeedback.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Hronologija obrade" NavigateUrl="ProcessingHronology.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Naslovi i autori" NavigateUrl="TitlesAuthors.aspx" Target="contentUrlPane" />
                                        </Items>
                                    </dx:NavBarGroup>
                                    <dx:NavBarGroup Text="Analize">
                                        <Items>
                                            <dx:NavBarItem Text="Aktivnost po autoru" NavigateUrl="AnalysisActivityByAuthor.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Aktivnost po članu" NavigateUrl="AnalysisActivityByMember.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Aktivnost po grupi članova" NavigateUrl="AnalysisActivityByMemberGroup.aspx" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Aktivnost po naslovu" NavigateUrl="AnalysisActivityByTitle.aspx" Target="contentUrlPane" />
                                        </Items>
                                    </dx:NavBarGroup>
                                    <dx:NavBarGroup Text="Izvještaji">
                                        <Items>
                                            <dx:NavBarItem Text="Cirkulacija" NavigateUrl="ReportViewer.aspx?ReportName=CirculationCount" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Bibliotečka građa po bibliotekama" NavigateUrl="ReportViewer.aspx?ReportName=LibraryMaterialCount" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Članovi po bibliotekama" NavigateUrl="ReportViewer.aspx?ReportName=MembersCount" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Spisak biblioteka" NavigateUrl="ReportViewer.aspx?ReportName=LibrariesList" Target="contentUrlPane" />
                                            <dx:NavBarItem Text="Spisak naslova" NavigateUrl="ReportViewer.aspx?ReportName=TitlesList" Target="contentUrlPane" />
                                        </Items>
                                    </dx:NavBarGroup>
                                </Groups>
                            </dx:ASPxNavBar>
                        </dx:SplitterContentControl>
                    </ContentCollection>
                </dx:SplitterPane>
                <dx:SplitterPane Name="ContentUrlPane" ContentUrlIFrameName="contentUrlPane">
                    <ContentCollection>
                        <dx:SplitterContentControl ID="SplitterContentControl2" runat="server" />
                    </ContentCollection>
                </dx:SplitterPane>
            </Panes>
        </dx:ASPxSplitter>
    </form>
</body>
</html>
