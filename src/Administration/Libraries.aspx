<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Libraries.aspx.cs" Inherits="BibliotekaWeb.Administration.Libraries" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><meta charset="utf-8" /><title>Biblioteke</title></head>
<body>
<form id="form1" runat="server">
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick">
<Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items>
</dx:ASPxPopupMenu>
<dx:ASPxGridView ID="gv_libraries" runat="server" KeyFieldName="ID_BIBLIOTEKE"
 OnRowInserting="gv_libraries_RowInserting" OnRowUpdating="gv_libraries_RowUpdating" OnRowDeleting="gv_libraries_RowDeleting"
 OnHtmlDataCellPrepared="gv_libraries_HtmlDataCellPrepared" OnCellEditorInitialize="gv_libraries_CellEditorInitialize">
<Columns>
<dx:GridViewCommandColumn ShowNewButton="True" ShowEditButton="True" ShowDeleteButton="True" />
<dx:GridViewDataTextColumn FieldName="ID_BIBLIOTEKE" Caption="Šifra" ReadOnly="True" />
<dx:GridViewDataTextColumn FieldName="NAZIV_BIBLIOTEKE" Caption="Naziv" />
<dx:GridViewDataTextColumn FieldName="MATICNI_BROJ" Caption="Matični broj" />
<dx:GridViewDataTextColumn FieldName="POREZNI_BROJ" Caption="Porezni broj" />
<dx:GridViewDataTextColumn FieldName="NAZIV_MJESTA" Caption="Mjesto" />
<dx:GridViewDataTextColumn FieldName="ADRESA" Caption="Adresa" />
<dx:GridViewDataTextColumn FieldName="TELEFON" Caption="Telefon" />
<dx:GridViewDataTextColumn FieldName="FAX" Caption="Fax" />
<dx:GridViewDataTextColumn FieldName="E_MAIL" Caption="E-mail" />
<dx:GridViewDataTextColumn FieldName="WEB" Caption="Web" />
<dx:GridViewDataComboBoxColumn FieldName="ID_KANTONA" Caption="Kanton">
<PropertiesComboBox ValueField="ID_KANTONA" TextField="NAZIV_KANTONA" ValueType="System.Int32" />
</dx:GridViewDataComboBoxColumn>
<dx:GridViewDataComboBoxColumn FieldName="ID_GRUPE" Caption="Grupa">
<PropertiesComboBox ValueField="ID_GRUPE" TextField="NAZIV_GRUPE" ValueType="System.Int32" />
</dx:GridViewDataComboBoxColumn>
<dx:GridViewDataCheckColumn FieldName="active" Caption="Aktivna" />
</Columns>
<SettingsPager PageSize="20" />
<SettingsDetail ShowDetailRow="True" />
<SettingsText UpdateEdit="Snimi" CancelEdit="Odustani" EmptyDataRow="Nema podataka" />
<Templates><DetailRow>
<dx:ASPxGridView ID="gvDetail" runat="server" OnBeforePerformDataSelect="GV_RegistrationInfo_OnPerformDataSelect">
<Columns>
<dx:GridViewDataTextColumn FieldName="DATUM_REGISTRACIJE" Caption="Registrovano" />
<dx:GridViewDataTextColumn FieldName="RADNA_STANICA" Caption="Radna stanica" />
<dx:GridViewDataTextColumn FieldName="MODUL" Caption="Modul" />
<dx:GridViewDataDateColumn FieldName="VALID_UNTIL" Caption="Važi do" DisplayFormatString="dd.MM.yyyy" />
</Columns>
</dx:ASPxGridView>
</DetailRow></Templates>
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="gv_libraries" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
