<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RegistrationExceeded.aspx.cs" Inherits="BibliotekaWeb.Administration.RegistrationExceeded" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><meta charset="utf-8" /><title>Prekoračene registracije</title></head>
<body>
<form id="form1" runat="server">
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick">
<Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items>
</dx:ASPxPopupMenu>
<dx:ASPxGridView ID="GV_RegistrationExceeded" runat="server" KeyFieldName="ID"
 OnRowInserting="GV_RegistrationExceeded_RowInserting" OnRowUpdating="GV_RegistrationExceeded_RowUpdating" OnRowDeleting="GV_RegistrationExceeded_RowDeleting" OnHtmlDataCellPrepared="GV_RegistrationExceeded_HtmlDataCellPrepared" OnCellEditorInitialize="GV_RegistrationExceeded_CellEditorInitialize">
<Columns>
<dx:GridViewCommandColumn ShowDeleteButton="True" />
<dx:GridViewDataTextColumn FieldName="ID" Caption="Šifra" ReadOnly="True" />
<dx:GridViewDataTextColumn FieldName="ID_KORISNIKA" Caption="Biblioteka" />
<dx:GridViewDataTextColumn FieldName="NAZIV_BIBLIOTEKE" Caption="Naziv" />
<dx:GridViewDataDateColumn FieldName="DATUM" Caption="Datum" DisplayFormatString="dd.MM.yyyy" />
<dx:GridViewDataTextColumn FieldName="RADNA_STANICA" Caption="Radna stanica" />
<dx:GridViewDataTextColumn FieldName="MAC_ADDRESS" Caption="MAC adresa" />
<dx:GridViewDataTextColumn FieldName="MODUL" Caption="Modul" />
<dx:GridViewDataTextColumn FieldName="BROJ_LICENCI" Caption="Broj licenci" />
<dx:GridViewDataTextColumn FieldName="NAPOMENA" Caption="Napomena" />
</Columns>
<SettingsPager PageSize="20" />
<SettingsText UpdateEdit="Snimi" CancelEdit="Odustani" EmptyDataRow="Nema podataka" />
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="GV_RegistrationExceeded" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
