<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SerialRequests.aspx.cs" Inherits="BibliotekaWeb.Administration.SerialRequests" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><meta charset="utf-8" /><title>Zahtjevi za serijski broj</title></head>
<body>
<form id="form1" runat="server">
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick">
<Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items>
</dx:ASPxPopupMenu>
<dx:ASPxGridView ID="gv_serialrequest" runat="server" KeyFieldName="id"
 OnRowInserting="gv_serialrequest_RowInserting" OnRowUpdating="gv_serialrequest_RowUpdating" OnRowDeleting="gv_serialrequest_RowDeleting" OnHtmlDataCellPrepared="gv_serialrequest_HtmlDataCellPrepared" OnCellEditorInitialize="gv_serialrequest_CellEditorInitialize">
<Columns>
<dx:GridViewCommandColumn ShowEditButton="True" ShowDeleteButton="True" />
<dx:GridViewDataTextColumn FieldName="id" Caption="Šifra" ReadOnly="True" />
<dx:GridViewDataTextColumn FieldName="ID_BIBLIOTEKE" Caption="Biblioteka" />
<dx:GridViewDataTextColumn FieldName="NAZIV_BIBLIOTEKE_SR" Caption="Naziv" />
<dx:GridViewDataTextColumn FieldName="APP_OWNER" Caption="Vlasnik" />
<dx:GridViewDataTextColumn FieldName="WORKSTATION" Caption="Radna stanica" />
<dx:GridViewDataTextColumn FieldName="MAC_ADDRESS" Caption="MAC adresa" />
<dx:GridViewDataTextColumn FieldName="MODUL" Caption="Modul" />
<dx:GridViewDataTextColumn FieldName="USER_ADDRESS" Caption="Adresa" />
<dx:GridViewDataTextColumn FieldName="USER_E_MAIL" Caption="E-mail" />
<dx:GridViewDataTextColumn FieldName="USER_PHONE" Caption="Telefon" />
<dx:GridViewDataTextColumn FieldName="SERIAL" Caption="Serijski broj" />
<dx:GridViewDataDateColumn FieldName="DATUM_ZAHTJEVA" Caption="Zatraženo" DisplayFormatString="dd.MM.yyyy" />
<dx:GridViewDataDateColumn FieldName="DATUM_PREUZIMANJA" Caption="Preuzeto dana" DisplayFormatString="dd.MM.yyyy" />
<dx:GridViewDataCheckColumn FieldName="ODOBRENO" Caption="Odobreno" />
<dx:GridViewDataCheckColumn FieldName="PREUZETO" Caption="Preuzeto" />
<dx:GridViewDataCheckColumn FieldName="IZMIRENE_OBAVEZE" Caption="Izmireno" />
</Columns>
<SettingsPager PageSize="20" />
<SettingsText UpdateEdit="Snimi" CancelEdit="Odustani" EmptyDataRow="Nema podataka" />
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="gv_serialrequest" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
