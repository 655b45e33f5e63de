<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProcessingHronology.aspx.cs" Inherits="BibliotekaWeb.Administration.ProcessingHronology" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Hronologija obrade</title></head>
<body>
<form id="form1" runat="server">
<dx:LinqServerModeDataSource ID="LinqServerModeDataSource1" runat="server" OnSelecting="LinqServerModeDataSource1_Selecting" />
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick"><Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items></dx:ASPxPopupMenu>
<dx:ASPxGridView ID="gv_processing" runat="server" KeyFieldName="RowKey" OnRowInserting="gv_processing_RowInserting" OnRowUpdating="gv_processing_RowUpdating" OnRowDeleting="gv_processing_RowDeleting" OnHtmlDataCellPrepared="gv_processing_HtmlDataCellPrepared" OnCellEditorInitialize="gv_processing_CellEditorInitialize">
<Columns>
<dx:GridViewDataTextColumn FieldName="NAZIV_BIBLIOTEKE" Caption="Naziv" />
<dx:GridViewDataTextColumn FieldName="ID_BIBLIOTECKE_GRADJE" Caption="Šifra građe" />
<dx:GridViewDataTextColumn FieldName="NASLOV" Caption="Naslov" />
<dx:GridViewDataTextColumn FieldName="AUTORI" Caption="Autori" />
<dx:GridViewDataDateColumn FieldName="DATUM_OBRADE" Caption="Obrađeno" DisplayFormatString="dd.MM.yyyy HH:mm" />
<dx:GridViewDataTextColumn FieldName="OPERATER" Caption="Operater" />
<dx:GridViewDataTextColumn FieldName="VRSTA_OBRADE" Caption="Vrsta obrade" />
</Columns>
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="gv_processing" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
