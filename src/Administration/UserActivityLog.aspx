<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserActivityLog.aspx.cs" Inherits="BibliotekaWeb.Administration.UserActivityLog" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><meta charset="utf-8" /><title>Aktivnost korisnika</title></head>
<body>
<form id="form1" runat="server">
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick">
<Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items>
</dx:ASPxPopupMenu>
<dx:ASPxGridView ID="GV_UserActivityLog" runat="server" KeyFieldName="user_activity_log_id"
 OnRowInserting="GV_UserActivityLog_RowInserting" OnRowUpdating="GV_UserActivityLog_RowUpdating" OnRowDeleting="GV_UserActivityLog_RowDeleting" OnHtmlDataCellPrepared="GV_UserActivityLog_HtmlDataCellPrepared" OnCellEditorInitialize="GV_UserActivityLog_CellEditorInitialize">
<Columns>
<dx:GridViewCommandColumn ShowDeleteButton="True" />
<dx:GridViewDataTextColumn FieldName="user_activity_log_id" Caption="Šifra" ReadOnly="True" />
<dx:GridViewDataTextColumn FieldName="username" Caption="Korisnik" />
<dx:GridViewDataTextColumn FieldName="first_name" Caption="Ime" />
<dx:GridViewDataTextColumn FieldName="last_name" Caption="Prezime" />
<dx:GridViewDataTextColumn FieldName="logged_on" Caption="Prijava" DisplayFormatString="dd.MM.yyyy HH:mm" />
</Columns>
<SettingsPager PageSize="20" />
<SettingsText UpdateEdit="Snimi" CancelEdit="Odustani" EmptyDataRow="Nema podataka" />
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="GV_UserActivityLog" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
