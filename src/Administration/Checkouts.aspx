<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Checkouts.aspx.cs" Inherits="BibliotekaWeb.Administration.Checkouts" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Posudbe</title></head>
<body>
<form id="form1" runat="server">
<dx:LinqServerModeDataSource ID="LinqServerModeDataSource1" runat="server" OnSelecting="LinqServerModeDataSource1_Selecting" />
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick"><Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items></dx:ASPxPopupMenu>
<dx:ASPxGridView ID="gv_checkouts" runat="server" KeyFieldName="RowKey" OnRowInserting="gv_checkouts_RowInserting" OnRowUpdating="gv_checkouts_RowUpdating" OnRowDeleting="gv_checkouts_RowDeleting" OnHtmlDataCellPrepared="gv_checkouts_HtmlDataCellPrepared" OnCellEditorInitialize="gv_checkouts_CellEditorInitialize">
<Columns>
<dx:GridViewCommandColumn ShowDeleteButton="True" DeleteButtonText="Obriši" />
<dx:GridViewDataTextColumn FieldName="ID_BIBLIOTEKE" Caption="Biblioteka" />
<dx:GridViewDataTextColumn FieldName="NAZIV_BIBLIOTEKE" Caption="Naziv" />
<dx:GridViewDataTextColumn FieldName="ID_BIBLIOTECKE_GRADJE" Caption="Šifra građe" />
<dx:GridViewDataTextColumn FieldName="NASLOV" Caption="Naslov" />
<dx:GridViewDataTextColumn FieldName="AUTORI" Caption="Autori" />
<dx:GridViewDataTextColumn FieldName="ID_CLANA" Caption="Šifra člana" />
<dx:GridViewDataTextColumn FieldName="CLAN" Caption="Član" />
<dx:GridViewDataDateColumn FieldName="DATUM_POSUDBE" Caption="Posuđeno" DisplayFormatString="dd.MM.yyyy HH:mm" />
<dx:GridViewDataDateColumn FieldName="ROK_VRACANJA" Caption="Rok" />
<dx:GridViewDataDateColumn FieldName="DATUM_VRACANJA" Caption="Vraćeno" DisplayFormatString="dd.MM.yyyy HH:mm" />
</Columns>
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="gv_checkouts" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
