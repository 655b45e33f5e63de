<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TitlesAuthors.aspx.cs" Inherits="BibliotekaWeb.Administration.TitlesAuthors" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Naslovi i autori</title></head>
<body>
<form id="form1" runat="server">
<dx:LinqServerModeDataSource ID="LinqServerModeDataSource1" runat="server" OnSelecting="LinqServerModeDataSource1_Selecting" />
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick"><Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items></dx:ASPxPopupMenu>
<dx:ASPxGridView ID="gv_titlesauthors" runat="server" KeyFieldName="RowKey" OnRowInserting="gv_titlesauthors_RowInserting" OnRowUpdating="gv_titlesauthors_RowUpdating" OnRowDeleting="gv_titlesauthors_RowDeleting" OnHtmlDataCellPrepared="gv_titlesauthors_HtmlDataCellPrepared" OnCellEditorInitialize="gv_titlesauthors_CellEditorInitialize">
<Columns>
<dx:GridViewDataTextColumn FieldName="NAZIV_BIBLIOTEKE" Caption="Naziv" />
<dx:GridViewDataTextColumn FieldName="ID_BIBLIOTECKE_GRADJE" Caption="Šifra građe" />
<dx:GridViewDataTextColumn FieldName="NASLOV" Caption="Naslov" />
<dx:GridViewDataTextColumn FieldName="AUTORI" Caption="Autori" />
<dx:GridViewDataTextColumn FieldName="NASLOVI" Caption="Naslovi" />
<dx:GridViewDataTextColumn FieldName="GODINA_IZDAVANJA" Caption="Godina" />
</Columns>
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="gv_titlesauthors" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
