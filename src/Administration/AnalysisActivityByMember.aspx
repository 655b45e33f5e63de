<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AnalysisActivityByMember.aspx.cs" Inherits="BibliotekaWeb.Administration.AnalysisActivityByMember" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Aktivnost po članovima</title></head>
<body>
<form id="form1" runat="server">
<dx:LinqServerModeDataSource ID="LinqServerModeDataSource1" runat="server" OnSelecting="LinqServerModeDataSource1_Selecting" />
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick"><Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items></dx:ASPxPopupMenu>
<dx:ASPxGridView ID="GV_AnalysisActivityByMember" runat="server" KeyFieldName="RowKey" OnRowInserting="GV_AnalysisActivityByMember_RowInserting" OnRowUpdating="GV_AnalysisActivityByMember_RowUpdating" OnRowDeleting="GV_AnalysisActivityByMember_RowDeleting" OnHtmlDataCellPrepared="GV_AnalysisActivityByMember_HtmlDataCellPrepared" OnCellEditorInitialize="GV_AnalysisActivityByMember_CellEditorInitialize">
<Columns>
<dx:GridViewDataTextColumn FieldName="NAZIV_BIBLIOTEKE" Caption="Naziv" />
<dx:GridViewDataTextColumn FieldName="CLAN" Caption="Član" />
<dx:GridViewDataTextColumn FieldName="BROJ_POSUDBI" Caption="Broj posudbi" />
</Columns>
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="GV_AnalysisActivityByMember" />
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:BibliotekaWebConnectionString %>" ProviderName="<%$ ConnectionStrings:BibliotekaWebConnectionString.ProviderName %>"
 SelectCommand="select CLAN, BROJ_POSUDBI from vwAnalysisActivityByMembers where USER_ID = @uid">
<SelectParameters><asp:SessionParameter Name="uid" SessionField="uid" Type="Int32" /></SelectParameters>
</asp:SqlDataSource>
<dx:WebChartControl ID="WebChartControl1" runat="server" DataSourceID="SqlDataSource1" ArgumentDataMember="CLAN" ValueDataMember="BROJ_POSUDBI" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
