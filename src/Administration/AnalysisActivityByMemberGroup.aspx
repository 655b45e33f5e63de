<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AnalysisActivityByMemberGroup.aspx.cs" Inherits="BibliotekaWeb.Administration.AnalysisActivityByMemberGroup" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Aktivnost po grupama članova</title></head>
<body>
<form id="form1" runat="server">
<dx:LinqServerModeDataSource ID="LinqServerModeDataSource1" runat="server" OnSelecting="LinqServerModeDataSource1_Selecting" />
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick"><Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items></dx:ASPxPopupMenu>
<dx:ASPxGridView ID="GV_AnalysisActivityByMemberGroup" runat="server" KeyFieldName="RowKey" OnRowInserting="GV_AnalysisActivityByMemberGroup_RowInserting" OnRowUpdating="GV_AnalysisActivityByMemberGroup_RowUpdating" OnRowDeleting="GV_AnalysisActivityByMemberGroup_RowDeleting" OnHtmlDataCellPrepared="GV_AnalysisActivityByMemberGroup_HtmlDataCellPrepared" OnCellEditorInitialize="GV_AnalysisActivityByMemberGroup_CellEditorInitialize">
<Columns>
<dx:GridViewDataTextColumn FieldName="GRUPA_CLANOVA" Caption="Grupa članova" />
<dx:GridViewDataTextColumn FieldName="BROJ_POSUDBI" Caption="Broj posudbi" />
</Columns>
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="GV_AnalysisActivityByMemberGroup" />
<dx:WebChartControl ID="WebChartControl1" runat="server" DataSourceID="LinqServerModeDataSource1" ArgumentDataMember="GRUPA_CLANOVA" ValueDataMember="BROJ_POSUDBI" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
