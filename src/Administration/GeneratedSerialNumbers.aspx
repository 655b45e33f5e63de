<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GeneratedSerialNumbers.aspx.cs" Inherits="BibliotekaWeb.Administration.GeneratedSerialNumbers" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><meta charset="utf-8" /><title>Generisani serijski brojevi</title></head>
<body>
<form id="form1" runat="server">
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick">
<Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items>
</dx:ASPxPopupMenu>
<dx:ASPxGridView ID="gv_serials" runat="server" KeyFieldName="id"
 OnRowDeleting="gv_serials_RowDeleting" OnHtmlDataCellPrepared="gv_serials_HtmlDataCellPrepared" OnCellEditorInitialize="gv_serials_CellEditorInitialize">
<Columns>
<dx:GridViewCommandColumn ShowDeleteButton="True" />
<dx:GridViewDataTextColumn FieldName="id" Caption="Šifra" ReadOnly="True" />
<dx:GridViewDataTextColumn FieldName="username" Caption="Korisnik" />
<dx:GridViewDataDateColumn FieldName="date" Caption="Datum" DisplayFormatString="dd.MM.yyyy" />
<dx:GridViewDataTextColumn FieldName="workstation" Caption="Radna stanica" />
<dx:GridViewDataTextColumn FieldName="modul" Caption="Modul" />
<dx:GridViewDataTextColumn FieldName="app_owner" Caption="Vlasnik" />
<dx:GridViewDataTextColumn FieldName="serial" Caption="Serijski broj" />
</Columns>
<SettingsPager PageSize="20" />
<SettingsText UpdateEdit="Snimi" CancelEdit="Odustani" EmptyDataRow="Nema podataka" />
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="gv_serials" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
