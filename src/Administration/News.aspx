<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="News.aspx.cs" Inherits="BibliotekaWeb.Administration.News" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server"><meta charset="utf-8" /><title>Vijesti</title></head>
<body>
<form id="form1" runat="server">
<dx:ASPxPopupMenu ID="ppmExport" runat="server" OnItemClick="ppmExport_ItemClick">
<Items><dx:MenuItem Name="Pdf" Text="PDF" /><dx:MenuItem Name="Xls" Text="XLS" /><dx:MenuItem Name="Rtf" Text="RTF" /></Items>
</dx:ASPxPopupMenu>
<dx:ASPxGridView ID="GV_News" runat="server" KeyFieldName="ID_VIJESTI"
 OnRowInserting="GV_News_RowInserting" OnRowUpdating="GV_News_RowUpdating" OnRowDeleting="GV_News_RowDeleting"
 OnHtmlDataCellPrepared="GV_News_HtmlDataCellPrepared" OnCellEditorInitialize="GV_News_CellEditorInitialize">
<Columns>
<dx:GridViewCommandColumn ShowNewButton="True" ShowEditButton="True" ShowDeleteButton="True" />
<dx:GridViewDataTextColumn FieldName="ID_VIJESTI" Caption="Šifra" ReadOnly="True" />
<dx:GridViewDataDateColumn FieldName="DATUM_VIJESTI" Caption="Datum" DisplayFormatString="dd.MM.yyyy" />
<dx:GridViewDataTextColumn FieldName="NASLOV_VIJESTI" Caption="Naslov" />
<dx:GridViewDataTextColumn FieldName="TEKST_VIJESTI" Caption="Kratki tekst" />
<dx:GridViewDataCheckColumn FieldName="active" Caption="Aktivna" />
</Columns>
<SettingsPager PageSize="20" />
<SettingsText UpdateEdit="Snimi" CancelEdit="Odustani" EmptyDataRow="Nema podataka" />
<Templates><EditForm>
<dx:ASPxPageControl ID="pageControl" runat="server" ActiveTabIndex="0"><TabPages>
<dx:TabPage Name="bs" Text="Bosanski"><ContentCollection><dx:ContentControl runat="server">
Datum: <dx:ASPxDateEdit ID="dtDatumVijesti" runat="server" Date='<%# Eval("DATUM_VIJESTI") %>' />
<dx:ASPxCheckBox ID="cbActiveNews" runat="server" Text="Aktivna" Checked='<%# Eval("active") %>' /><br />
Naslov: <dx:ASPxTextBox ID="txtNaslovVijesti" runat="server" Width="400px" Text='<%# Eval("NASLOV_VIJESTI") %>' />
Kratki tekst: <dx:ASPxMemo ID="memoKratkiTekst" runat="server" Rows="3" Width="400px" Text='<%# Eval("TEKST_VIJESTI") %>' />
<dx:ASPxHtmlEditor ID="htmlNewsEditor" runat="server" Html='<%# Eval("DUGI_TEKST_VIJESTI") %>' />
</dx:ContentControl></ContentCollection></dx:TabPage>
<dx:TabPage Name="hr" Text="Hrvatski"><ContentCollection><dx:ContentControl runat="server">
Naslov: <dx:ASPxTextBox ID="txtNaslovVijesti_HR" runat="server" Width="400px" Text='<%# Eval("NASLOV_VIJESTI_HR") %>' />
Kratki tekst: <dx:ASPxMemo ID="memoKratkiTekst_HR" runat="server" Rows="3" Width="400px" Text='<%# Eval("TEKST_VIJESTI_HR") %>' />
<dx:ASPxHtmlEditor ID="htmlNewsEditor_HR" runat="server" Html='<%# Eval("DUGI_TEKST_VIJESTI_HR") %>' />
</dx:ContentControl></ContentCollection></dx:TabPage>
<dx:TabPage Name="sr" Text="Srpski"><ContentCollection><dx:ContentControl runat="server">
Naslov: <dx:ASPxTextBox ID="txtNaslovVijesti_SR" runat="server" Width="400px" Text='<%# Eval("NASLOV_VIJESTI_SR") %>' />
Kratki tekst: <dx:ASPxMemo ID="memoKratkiTekst_SR" runat="server" Rows="3" Width="400px" Text='<%# Eval("TEKST_VIJESTI_SR") %>' />
<dx:ASPxHtmlEditor ID="htmlNewsEditor_SR" runat="server" Html='<%# Eval("DUGI_TEKST_VIJESTI_SR") %>' />
</dx:ContentControl></ContentCollection></dx:TabPage>
<dx:TabPage Name="en" Text="Engleski"><ContentCollection><dx:ContentControl runat="server">
Naslov: <dx:ASPxTextBox ID="txtNaslovVijesti_EN" runat="server" Width="400px" Text='<%# Eval("NASLOV_VIJESTI_EN") %>' />
Kratki tekst: <dx:ASPxMemo ID="memoKratkiTekst_EN" runat="server" Rows="3" Width="400px" Text='<%# Eval("TEKST_VIJESTI_EN") %>' />
<dx:ASPxHtmlEditor ID="htmlNewsEditor_EN" runat="server" Html='<%# Eval("DUGI_TEKST_VIJESTI_EN") %>' />
</dx:ContentControl></ContentCollection></dx:TabPage>
</TabPages></dx:ASPxPageControl>
<dx:ASPxGridViewTemplateReplacement runat="server" ReplacementType="EditFormUpdateButton" />
<dx:ASPxGridViewTemplateReplacement runat="server" ReplacementType="EditFormCancelButton" />
</EditForm></Templates>
</dx:ASPxGridView>
<dx:ASPxGridViewExporter ID="gridExport" runat="server" GridViewID="GV_News" />
<uc:TimeoutControl ID="TimeoutControl1" runat="server" />
</form>
</body>
</html>
