<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LibraryActivityLog.aspx.cs" Inherits="BibliotekaWeb.Administration.LibraryActivityLog" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Aktivnost biblioteka</title></head>
<body>
<form id="form1" runat="server">
<dx:LinqServerModeDataSource ID="LinqServerModeDataSource1" runat="server" OnSelecting="LinqServerModeDataSource1_Selecting" />
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick"><Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items></dx:ASPxPopupMenu>
<dx:ASPxGridView ID="gv_libraryactivitylog" runat="server" KeyFieldName="RowKey" OnRowInserting="gv_libraryactivitylog_RowInserting" OnRowUpdating="gv_libraryactivitylog_RowUpdating" OnRowDeleting="gv_libraryactivitylog_RowDeleting" OnHtmlDataCellPrepared="gv_libraryactivitylog_HtmlDataCellPrepared" OnCellEditorInitialize="gv_libraryactivitylog_CellEditorInitialize">
<Columns>
<dx:GridViewCommandColumn ShowDeleteButton="True" DeleteButtonText="Obriši" />
<dx:GridViewDataTextColumn FieldName="ID_KORISNIKA" Caption="Biblioteka" />
<dx:GridViewDataTextColumn FieldName="NAZIV_BIBLIOTEKE" Caption="Naziv" />
<dx:GridViewDataDateColumn FieldName="DATUM_KONEKCIJE" Caption="Konekcija" DisplayFormatString="dd.MM.yyyy HH:mm" />
<dx:GridViewDataTextColumn FieldName="RADNA_STANICA" Caption="Radna stanica" />
<dx:GridViewDataTextColumn FieldName="MODUL" Caption="Modul" />
<dx:GridViewDataTextColumn FieldName="IP_ADRESA" Caption="IP adresa" />
</Columns>
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="gv_libraryactivitylog" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
