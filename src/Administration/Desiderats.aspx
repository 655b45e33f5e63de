<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Desiderats.aspx.cs" Inherits="BibliotekaWeb.Administration.Desiderats" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Deziderati</title></head>
<body>
<form id="form1" runat="server">
<dx:LinqServerModeDataSource ID="LinqServerModeDataSource1" runat="server" OnSelecting="LinqServerModeDataSource1_Selecting" />
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick"><Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items></dx:ASPxPopupMenu>
<dx:ASPxGridView ID="gv_desiderats" runat="server" KeyFieldName="ID" OnRowInserting="gv_desiderats_RowInserting" OnRowUpdating="gv_desiderats_RowUpdating" OnRowDeleting="gv_desiderats_RowDeleting" OnHtmlDataCellPrepared="gv_desiderats_HtmlDataCellPrepared" OnCellEditorInitialize="gv_desiderats_CellEditorInitialize">
<Columns>
<dx:GridViewCommandColumn ShowNewButton="True" NewButtonText="Novi" ShowDeleteButton="True" DeleteButtonText="Obriši" />
<dx:GridViewDataTextColumn FieldName="ID_DEZIDERATA" Caption="Šifra" />
<dx:GridViewDataTextColumn FieldName="ID_BIBLIOTEKE" Caption="Biblioteka" />
<dx:GridViewDataTextColumn FieldName="ID_CLANA" Caption="Šifra člana" />
<dx:GridViewDataTextColumn FieldName="CLAN" Caption="Član" />
<dx:GridViewDataTextColumn FieldName="AUTOR" Caption="Autor" />
<dx:GridViewDataTextColumn FieldName="NASLOV" Caption="Naslov" />
<dx:GridViewDataTextColumn FieldName="ISBN" />
<dx:GridViewDataTextColumn FieldName="IZDAVAC" Caption="Izdavač" />
<dx:GridViewDataTextColumn FieldName="MJESTO_IZDAVANJA" Caption="Mjesto" />
<dx:GridViewDataTextColumn FieldName="GODINA_IZDAVANJA" Caption="Godina" />
<dx:GridViewDataTextColumn FieldName="NAPOMENA" Caption="Napomena" />
<dx:GridViewDataCheckColumn FieldName="OBRADJEN" Caption="Obrađen" />
<dx:GridViewDataTextColumn FieldName="ID_OPERATERA" Caption="Operater" />
</Columns>
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="gv_desiderats" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
