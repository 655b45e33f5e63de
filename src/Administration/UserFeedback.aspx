<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserFeedback.aspx.cs" Inherits="BibliotekaWeb.Administration.UserFeedback" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Prijedlozi, pohvale i kritike</title></head>
<body>
<form id="form1" runat="server">
<dx:LinqServerModeDataSource ID="LinqServerModeDataSource1" runat="server" OnSelecting="LinqServerModeDataSource1_Selecting" />
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick"><Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items></dx:ASPxPopupMenu>
<dx:ASPxGridView ID="GV_UserFeedback" runat="server" KeyFieldName="RowKey" OnRowInserting="GV_UserFeedback_RowInserting" OnRowUpdating="GV_UserFeedback_RowUpdating" OnRowDeleting="GV_UserFeedback_RowDeleting" OnHtmlDataCellPrepared="GV_UserFeedback_HtmlDataCellPrepared" OnCellEditorInitialize="GV_UserFeedback_CellEditorInitialize">
<Columns>
<dx:GridViewCommandColumn ShowDeleteButton="True" DeleteButtonText="Obriši" />
<dx:GridViewDataTextColumn FieldName="ID_BIBLIOTEKE" Caption="Biblioteka" />
<dx:GridViewDataTextColumn FieldName="NAZIV_BIBLIOTEKE" Caption="Naziv" />
<dx:GridViewDataTextColumn FieldName="ID_PRIJEDLOGA" Caption="Šifra" />
<dx:GridViewDataDateColumn FieldName="DATUM_UNOSA" Caption="Uneseno" DisplayFormatString="dd.MM.yyyy HH:mm" />
<dx:GridViewDataTextColumn FieldName="CLAN" Caption="Član" />
<dx:GridViewDataTextColumn FieldName="VRSTA" Caption="Vrsta" />
<dx:GridViewDataTextColumn FieldName="TEKST" Caption="Tekst" />
</Columns>
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="GV_UserFeedback" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
