<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AnalysisActivityByTitle.aspx.cs" Inherits="BibliotekaWeb.Administration.AnalysisActivityByTitle" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Aktivnost po naslovima</title></head>
<body>
<form id="form1" runat="server">
<dx:LinqServerModeDataSource ID="LinqServerModeDataSource1" runat="server" OnSelecting="LinqServerModeDataSource1_Selecting" />
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick"><Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items></dx:ASPxPopupMenu>
<dx:ASPxGridView ID="GV_AnalysisActivityByTitle" runat="server" KeyFieldName="RowKey" OnRowInserting="GV_AnalysisActivityByTitle_RowInserting" OnRowUpdating="GV_AnalysisActivityByTitle_RowUpdating" OnRowDeleting="GV_AnalysisActivityByTitle_RowDeleting" OnHtmlDataCellPrepared="GV_AnalysisActivityByTitle_HtmlDataCellPrepared" OnCellEditorInitialize="GV_AnalysisActivityByTitle_CellEditorInitialize">
<Columns>
<dx:GridViewDataTextColumn FieldName="NASLOV" Caption="Naslov" />
<dx:GridViewDataTextColumn FieldName="BROJ_POSUDBI" Caption="Broj posudbi" />
</Columns>
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="GV_AnalysisActivityByTitle" />
<dx:WebChartControl ID="WebChartControl1" runat="server" DataSourceID="LinqServerModeDataSource1" ArgumentDataMember="NASLOV" ValueDataMember="BROJ_POSUDBI" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
