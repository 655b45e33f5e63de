<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AnalysisActivityByAuthor.aspx.cs" Inherits="BibliotekaWeb.Administration.AnalysisActivityByAuthor" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Aktivnost po autorima</title></head>
<body>
<form id="form1" runat="server">
<dx:LinqServerModeDataSource ID="LinqServerModeDataSource1" runat="server" OnSelecting="LinqServerModeDataSource1_Selecting" />
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick"><Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items></dx:ASPxPopupMenu>
<dx:ASPxGridView ID="GV_AnalysisActivityByAuthor" runat="server" KeyFieldName="RowKey" OnRowInserting="GV_AnalysisActivityByAuthor_RowInserting" OnRowUpdating="GV_AnalysisActivityByAuthor_RowUpdating" OnRowDeleting="GV_AnalysisActivityByAuthor_RowDeleting" OnHtmlDataCellPrepared="GV_AnalysisActivityByAuthor_HtmlDataCellPrepared" OnCellEditorInitialize="GV_AnalysisActivityByAuthor_CellEditorInitialize">
<Columns>
<dx:GridViewDataTextColumn FieldName="AUTORI" Caption="Autori" />
<dx:GridViewDataTextColumn FieldName="BROJ_POSUDBI" Caption="Broj posudbi" />
</Columns>
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="GV_AnalysisActivityByAuthor" />
<dx:WebChartControl ID="WebChartControl1" runat="server" DataSourceID="LinqServerModeDataSource1" ArgumentDataMember="AUTORI" ValueDataMember="BROJ_POSUDBI" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
