<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Members.aspx.cs" Inherits="BibliotekaWeb.Administration.Members" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Članovi</title></head>
<body>
<form id="form1" runat="server">
<dx:LinqServerModeDataSource ID="LinqServerModeDataSource1" runat="server" OnSelecting="LinqServerModeDataSource1_Selecting" />
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick"><Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items></dx:ASPxPopupMenu>
<dx:ASPxGridView ID="GV_Members" runat="server" KeyFieldName="RowKey" OnRowInserting="GV_Members_RowInserting" OnRowUpdating="GV_Members_RowUpdating" OnRowDeleting="GV_Members_RowDeleting" OnHtmlDataCellPrepared="GV_Members_HtmlDataCellPrepared" OnCellEditorInitialize="GV_Members_CellEditorInitialize">
<Columns>
<dx:GridViewCommandColumn ShowDeleteButton="True" DeleteButtonText="Obriši" />
<dx:GridViewDataTextColumn FieldName="ID_BIBLIOTEKE" Caption="Biblioteka" />
<dx:GridViewDataTextColumn FieldName="NAZIV_BIBLIOTEKE" Caption="Naziv" />
<dx:GridViewDataTextColumn FieldName="ID_CLANA" Caption="Šifra člana" />
<dx:GridViewDataTextColumn FieldName="IME" Caption="Ime" />
<dx:GridViewDataTextColumn FieldName="PREZIME" Caption="Prezime" />
<dx:GridViewDataTextColumn FieldName="TELEFON" Caption="Telefon" />
<dx:GridViewDataTextColumn FieldName="E_MAIL" Caption="E-mail" />
<dx:GridViewDataTextColumn FieldName="GRUPA_CLANOVA" Caption="Grupa" />
</Columns>
<SettingsBehavior AllowFocusedRow="True" />
<SettingsDetail ShowDetailRow="True" AllowOnlyOneMasterRowExpanded="True" />
<Templates><DetailRow>
<dx:ASPxGridView ID="GV_Memberships" runat="server" OnBeforePerformDataSelect="GV_Memberships_DataSelect">
<Columns>
<dx:GridViewDataTextColumn FieldName="ID_CLANARINE" Caption="Broj" />
<dx:GridViewDataDateColumn FieldName="DATUM_UPLATE" Caption="Uplaćeno" />
<dx:GridViewDataDateColumn FieldName="VAZI_DO" Caption="Važi do" />
<dx:GridViewDataTextColumn FieldName="IZNOS" Caption="Iznos" />
</Columns>
</dx:ASPxGridView>
</DetailRow></Templates>
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="GV_Members" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
