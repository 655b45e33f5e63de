<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Groups.aspx.cs" Inherits="BibliotekaWeb.Administration.Groups" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><meta charset="utf-8" /><title>Grupe biblioteka</title></head>
<body>
<form id="form1" runat="server">
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick">
<Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items>
</dx:ASPxPopupMenu>
<dx:ASPxGridView ID="gv_groups" runat="server" KeyFieldName="ID_GRUPE"
 OnRowInserting="gv_groups_RowInserting" OnRowUpdating="gv_groups_RowUpdating" OnRowDeleting="gv_groups_RowDeleting"
 OnHtmlDataCellPrepared="gv_groups_HtmlDataCellPrepared" OnCellEditorInitialize="gv_groups_CellEditorInitialize">
<Columns>
<dx:GridViewCommandColumn ShowNewButton="True" ShowEditButton="True" ShowDeleteButton="True" />
<dx:GridViewDataTextColumn FieldName="ID_GRUPE" Caption="Šifra" ReadOnly="True" />
<dx:GridViewDataTextColumn FieldName="NAZIV_GRUPE" Caption="Naziv grupe" />
</Columns>
<SettingsPager PageSize="20" />
<SettingsDetail ShowDetailRow="True" />
<SettingsText UpdateEdit="Snimi" CancelEdit="Odustani" EmptyDataRow="Nema podataka" />
<Templates><DetailRow>
<dx:ASPxGridView ID="gvDetail" runat="server" OnBeforePerformDataSelect="GV_RegistrationInfo_OnPerformDataSelect">
<Columns>
<dx:GridViewDataTextColumn FieldName="NAZIV_BIBLIOTEKE" Caption="Biblioteka" />
<dx:GridViewDataTextColumn FieldName="RADNA_STANICA" Caption="Radna stanica" />
<dx:GridViewDataTextColumn FieldName="MODUL" Caption="Modul" />
<dx:GridViewDataDateColumn FieldName="VALID_UNTIL" Caption="Važi do" DisplayFormatString="dd.MM.yyyy" />
</Columns>
</dx:ASPxGridView>
</DetailRow></Templates>
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="gv_groups" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
