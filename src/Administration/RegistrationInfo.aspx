<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RegistrationInfo.aspx.cs" Inherits="BibliotekaWeb.Administration.RegistrationInfo" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><meta charset="utf-8" /><title>Registracije</title></head>
<body>
<form id="form1" runat="server">
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick">
<Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items>
</dx:ASPxPopupMenu>
<dx:ASPxGridView ID="GV_RegistrationInfo" runat="server" KeyFieldName="ID_KORISNIKA;DATUM_REGISTRACIJE"
 OnRowInserting="GV_RegistrationInfo_RowInserting" OnRowUpdating="GV_RegistrationInfo_RowUpdating" OnRowDeleting="GV_RegistrationInfo_RowDeleting" OnHtmlDataCellPrepared="GV_RegistrationInfo_HtmlDataCellPrepared" OnCellEditorInitialize="GV_RegistrationInfo_CellEditorInitialize" OnHtmlRowPrepared="GV_RegistrationInfo_OnHtmlRowPrepared" OnCustomUnboundColumnData="GV_RegistrationInfo_CustomUnboundColumnData">
<Columns>
<dx:GridViewCommandColumn ShowEditButton="True" ShowDeleteButton="True" />
<dx:GridViewDataTextColumn FieldName="ID_KORISNIKA" Caption="Šifra" ReadOnly="True" />
<dx:GridViewDataTextColumn FieldName="NAZIV_BIBLIOTEKE" Caption="Biblioteka" ReadOnly="True" />
<dx:GridViewDataTextColumn FieldName="DATUM_REGISTRACIJE" Caption="Registrovano" ReadOnly="True" />
<dx:GridViewDataTextColumn FieldName="VLASNIK_APLIKACIJE" Caption="Vlasnik" />
<dx:GridViewDataTextColumn FieldName="RADNA_STANICA" Caption="Radna stanica" />
<dx:GridViewDataTextColumn FieldName="MAC_ADDRESS" Caption="MAC adresa" />
<dx:GridViewDataTextColumn FieldName="MODUL" Caption="Modul" />
<dx:GridViewDataTextColumn FieldName="SERIAL" Caption="Serijski broj" />
<dx:GridViewDataDateColumn FieldName="VALID_UNTIL" Caption="Važi do" DisplayFormatString="dd.MM.yyyy" />
<dx:GridViewDataDateColumn FieldName="VALID_UNTIL_USER" Caption="Važi do (korisnik)" DisplayFormatString="dd.MM.yyyy" />
<dx:GridViewDataDateColumn FieldName="LAST_CHECKED" Caption="Provjereno" DisplayFormatString="dd.MM.yyyy" />
<dx:GridViewDataTextColumn FieldName="VALID" Caption="Važeća" UnboundType="String" />
</Columns>
<SettingsPager PageSize="20" />
<SettingsText UpdateEdit="Snimi" CancelEdit="Odustani" EmptyDataRow="Nema podataka" />
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="GV_RegistrationInfo" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
