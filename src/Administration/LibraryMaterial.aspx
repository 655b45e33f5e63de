<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LibraryMaterial.aspx.cs" Inherits="BibliotekaWeb.Administration.LibraryMaterial" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Bibliotečka građa</title></head>
<body>
<form id="form1" runat="server">
<dx:LinqServerModeDataSource ID="LinqServerModeDataSource1" runat="server" OnSelecting="LinqServerModeDataSource1_Selecting" />
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick"><Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items></dx:ASPxPopupMenu>
<dx:ASPxGridView ID="gv_librarymaterial" runat="server" KeyFieldName="RowKey" OnRowInserting="gv_librarymaterial_RowInserting" OnRowUpdating="gv_librarymaterial_RowUpdating" OnRowDeleting="gv_librarymaterial_RowDeleting" OnHtmlDataCellPrepared="gv_librarymaterial_HtmlDataCellPrepared" OnCellEditorInitialize="gv_librarymaterial_CellEditorInitialize">
<Columns>
<dx:GridViewCommandColumn ShowDeleteButton="True" DeleteButtonText="Obriši" />
<dx:GridViewDataTextColumn FieldName="ID_BIBLIOTEKE" Caption="Biblioteka" />
<dx:GridViewDataTextColumn FieldName="NAZIV_BIBLIOTEKE" Caption="Naziv" />
<dx:GridViewDataTextColumn FieldName="ID_BIBLIOTECKE_GRADJE" Caption="Šifra građe" />
<dx:GridViewDataTextColumn FieldName="INVENTARNI_BROJ" Caption="Inventarni broj" />
<dx:GridViewDataTextColumn FieldName="SIGNATURA" Caption="Signatura" />
<dx:GridViewDataTextColumn FieldName="NASLOV" Caption="Naslov" />
<dx:GridViewDataTextColumn FieldName="AUTORI" Caption="Autori" />
<dx:GridViewDataTextColumn FieldName="IZDAVAC" Caption="Izdavač" />
<dx:GridViewDataTextColumn FieldName="GODINA_IZDAVANJA" Caption="Godina" />
<dx:GridViewDataTextColumn FieldName="ISBN" />
</Columns>
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="gv_librarymaterial" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
