<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReportViewer.aspx.cs" Inherits="BibliotekaWeb.Administration.ReportViewer" %>

<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Biblioteka - izvještaji</title>
    <script type="text/javascript">
        // The circulation report is the only one with parameters: its date range popup opens with the report.
        function OnReportInit(s, e) {
            if (hf.Get("report") == "CirculationCount")
                document.getElementById("lnkParameters").style.display = "";
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <dx:ASPxHiddenField ID="hf" runat="server" ClientInstanceName="hf" />
        <dx:ReportToolbar ID="ReportToolbar1" runat="server" ShowDefaultButtons="True" />
        <a id="lnkParameters" href="javascript:ppcParameters.Show();" style="display: none">Period izvještaja...</a>
        <dx:ReportViewer ID="ReportViewer1" runat="server" ClientInstanceName="ReportViewer1"
            OnCacheReportDocument="ReportViewer1_CacheReportDocument"
            OnRestoreReportDocumentFromCache="ReportViewer1_RestoreReportDocumentFromCache">
            <ClientSideEvents Init="OnReportInit" />
        </dx:ReportViewer>

        <%-- Date range of the circulation report; OK posts back and the report is built again for these dates. --%>
        <dx:ASPxPopupControl ID="ppcParameters" runat="server" ClientInstanceName="ppcParameters" HeaderText="Period izvještaja"
            Modal="True" PopupHorizontalAlign="WindowCenter" PopupVerticalAlign="WindowCenter">
            <ContentCollection>
                <dx:PopupControlContentControl runat="server">
                    <table>
                        <tr>
                            <td><dx:ASPxLabel ID="ASPxLabel1" runat="server" Text="Od datuma:" /></td>
                            <td><dx:ASPxDateEdit ID="dtOd" runat="server" ClientInstanceName="dtOd" /></td>
                        </tr>
                        <tr>
                            <td><dx:ASPxLabel ID="ASPxLabel2" runat="server" Text="Do datuma:" /></td>
                            <td><dx:ASPxDateEdit ID="dtDo" runat="server" ClientInstanceName="dtDo" /></td>
                        </tr>
                    </table>
                    <div id="div2" runat="server" style="float: right; margin-left: 6px">
                        <dx:ASPxButton ID="btnCancel" runat="server" Text="Odustani" AutoPostBack="False">
                            <ClientSideEvents Click="function(s, e) { ppcParameters.Hide(); }" />
                        </dx:ASPxButton>
                    </div>
                    <div id="div1" runat="server" style="float: right">
                        <dx:ASPxButton ID="btnOK" runat="server" Text="U redu" />
                    </div>
                </dx:PopupControlContentControl>
            </ContentCollection>
        </dx:ASPxPopupControl>

        <%-- Choice of a title for the list of titles. --%>
        <dx:ASPxPopupControl ID="ppcPrmTitlesList" runat="server" ClientInstanceName="ppcPrmTitlesList" HeaderText="Naslov"
            Modal="True" PopupHorizontalAlign="WindowCenter" PopupVerticalAlign="WindowCenter">
            <ContentCollection>
                <dx:PopupControlContentControl runat="server">
                    <dx:ASPxLabel ID="ASPxLabel3" runat="server" Text="Naslov:" />
                    <dx:ASPxComboBox ID="cbNaslov" runat="server" ClientInstanceName="cbNaslov" Width="250px" />
                    <div id="div3" runat="server" style="float: right; margin-left: 6px">
                        <dx:ASPxButton ID="ASPxButton1" runat="server" Text="Odustani" AutoPostBack="False">
                            <ClientSideEvents Click="function(s, e) { ppcPrmTitlesList.Hide(); }" />
                        </dx:ASPxButton>
                    </div>
                    <div id="div4" runat="server" style="float: right">
                        <dx:ASPxButton ID="ASPxButton2" runat="server" Text="U redu" AutoPostBack="False">
                            <ClientSideEvents Click="function(s, e) { ppcPrmTitlesList.Hide(); }" />
                        </dx:ASPxButton>
                    </div>
                </dx:PopupControlContentControl>
            </ContentCollection>
        </dx:ASPxPopupControl>

        <uc:TimeoutControl ID="TimeoutControl1" runat="server" />
    </form>
</body>
</html>
