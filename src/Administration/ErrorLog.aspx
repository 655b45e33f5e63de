<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ErrorLog.aspx.cs" Inherits="BibliotekaWeb.Administration.ErrorLog" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><meta charset="utf-8" /><title>Greške</title></head>
<body>
<form id="form1" runat="server">
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick">
<Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items>
</dx:ASPxPopupMenu>
<dx:ASPxGridView ID="GV_ErrorLog" runat="server" KeyFieldName="ID"
 OnRowInserting="GV_ErrorLog_RowInserting" OnRowUpdating="GV_ErrorLog_RowUpdating" OnRowDeleting="GV_ErrorLog_RowDeleting" OnHtmlDataCellPrepared="GV_ErrorLog_HtmlDataCellPrepared" OnCellEditorInitialize="GV_ErrorLog_CellEditorInitialize">
<Columns>
<dx:GridViewCommandColumn ShowDeleteButton="True" />
<dx:GridViewDataTextColumn FieldName="ID" Caption="Šifra" ReadOnly="True" />
<dx:GridViewDataTextColumn FieldName="ID_KORISNIKA" Caption="Biblioteka" />
<dx:GridViewDataTextColumn FieldName="NAZIV_BIBLIOTEKE" Caption="Naziv" />
<dx:GridViewDataTextColumn FieldName="DATUM" Caption="Datum" DisplayFormatString="dd.MM.yyyy HH:mm" />
<dx:GridViewDataTextColumn FieldName="RADNA_STANICA" Caption="Radna stanica" />
<dx:GridViewDataTextColumn FieldName="MODUL" Caption="Modul" />
<dx:GridViewDataMemoColumn FieldName="GRESKA" Caption="Greška" />
</Columns>
<SettingsPager PageSize="20" />
<SettingsText UpdateEdit="Snimi" CancelEdit="Odustani" EmptyDataRow="Nema podataka" />
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="GV_ErrorLog" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
