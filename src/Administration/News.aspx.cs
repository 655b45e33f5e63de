/*
 * Manages news items. Each item has a date, an active flag, and a title, short text and HTML body
 * in four variants (base, _HR, _SR and _EN). The grid rebinds from NewsMngr in Page_Init on every
 * request. Insert and update read the edit form's page control, pull each editor out by ID, and
 * copy its value into a VIJESTI record passed to NewsMngr. Each change handler then closes the
 * edit form, rebinds and cancels the grid event so the grid does not apply the change itself.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DevExpress.Web.ASPxTabControl;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxHtmlEditor;
using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb.Administration
{
    public partial class News : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           // Registers the DevExpress client utility script on the page on each load.
           DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterUtilsScript(Page);
        }


        protected void Page_Init(object sender, EventArgs e)
        {
            RefreshGV_News();
        }

        void RefreshGV_News()
        {
            GV_News.DataSource = NewsMngr.GetAll();
            GV_News.DataBind();
        }

   

        protected void GV_News_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // The editors sit inside the edit-form template's page control, so they are found
            // through it rather than as page fields. These IDs must match the markup, or the
            // as-casts yield null and the later property reads throw.
            ASPxPageControl page = GV_News.FindEditFormTemplateControl("pageControl") as ASPxPageControl;
            ASPxMemo txtMemoKratkiTekst = page.FindControl("memoKratkiTekst") as ASPxMemo;
            ASPxMemo txtMemoKratkiTekst_HR = page.FindControl("memoKratkiTekst_HR") as ASPxMemo;
            ASPxMemo txtMemoKratkiTekst_SR = page.FindControl("memoKratkiTekst_SR") as ASPxMemo;
            ASPxMemo txtMemoKratkiTekst_EN = page.FindControl("memoKratkiTekst_EN") as ASPxMemo;

            ASPxDateEdit dtDatumVijesti = page.FindControl("dtDatumVijesti") as ASPxDateEdit;
            ASPxCheckBox cbActiveNews = page.FindControl("cbActiveNews") as ASPxCheckBox;
            ASPxTextBox txtNaslovVijesti = page.FindControl("txtNaslovVijesti") as ASPxTextBox;
            ASPxTextBox txtNaslovVijesti_HR = page.FindControl("txtNaslovVijesti_HR") as ASPxTextBox;
            ASPxTextBox txtNaslovVijesti_SR = page.FindControl("txtNaslovVijesti_SR") as ASPxTextBox;
            ASPxTextBox txtNaslovVijesti_EN = page.FindControl("txtNaslovVijesti_EN") as ASPxTextBox;

            // The long text is taken as raw HTML from each language's HTML editor.
            ASPxHtmlEditor ASPxHtmlEditorVijesti = page.FindControl("htmlNewsEditor") as ASPxHtmlEditor;
            ASPxHtmlEditor ASPxHtmlEditorVijesti_HR = page.FindControl("htmlNewsEditor_HR") as ASPxHtmlEditor;
            ASPxHtmlEditor ASPxHtmlEditorVijesti_SR = page.FindControl("htmlNewsEditor_SR") as ASPxHtmlEditor;
            ASPxHtmlEditor ASPxHtmlEditorVijesti_EN = page.FindControl("htmlNewsEditor_EN") as ASPxHtmlEditor;

            // New rows get their ID from Utils.NEW_ID for the VIJESTI table using
            // GetConnectionString(), so the ID never comes from the form.
            NewsMngr.Insert(new VIJESTI()
            {
                ID_VIJESTI = BibliotekaWeb.BLL.Utils.NEW_ID("VIJESTI",GetConnectionString()),
                DATUM_VIJESTI = dtDatumVijesti.Date,
                DUGI_TEKST_VIJESTI = ASPxHtmlEditorVijesti.Html,
                DUGI_TEKST_VIJESTI_HR = ASPxHtmlEditorVijesti_HR.Html,
                DUGI_TEKST_VIJESTI_SR = ASPxHtmlEditorVijesti_SR.Html,
                DUGI_TEKST_VIJESTI_EN = ASPxHtmlEditorVijesti_EN.Html,
                NASLOV_VIJESTI = txtNaslovVijesti.Text,
                NASLOV_VIJESTI_HR = txtNaslovVijesti_HR.Text,
                NASLOV_VIJESTI_SR = txtNaslovVijesti_SR.Text,
                NASLOV_VIJESTI_EN = txtNaslovVijesti_EN.Text,
                TEKST_VIJESTI = txtMemoKratkiTekst.Text,
                TEKST_VIJESTI_HR = txtMemoKratkiTekst_HR.Text,
                TEKST_VIJESTI_SR = txtMemoKratkiTekst_SR.Text,
                TEKST_VIJESTI_EN = txtMemoKratkiTekst_EN.Text,
                active = cbActiveNews.Checked

            });
           
            
            // Closing the editor before rebinding lets the refreshed grid show the saved row in
            // view mode.
            GV_News.CancelEdit();
            RefreshGV_News();
            // Cancel marks the insert as handled, so the grid does not push it to its own data
            // source.
            e.Cancel = true;
        }

        protected void GV_News_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            // Update looks up the same editors as insert, so a markup change must be made in both
            // handlers.
            ASPxPageControl page = GV_News.FindEditFormTemplateControl("pageControl") as ASPxPageControl;
            ASPxMemo txtMemoKratkiTekst = page.FindControl("memoKratkiTekst") as ASPxMemo;
            ASPxMemo txtMemoKratkiTekst_HR = page.FindControl("memoKratkiTekst_HR") as ASPxMemo;
            ASPxMemo txtMemoKratkiTekst_SR = page.FindControl("memoKratkiTekst_SR") as ASPxMemo;
            ASPxMemo txtMemoKratkiTekst_EN = page.FindControl("memoKratkiTekst_EN") as ASPxMemo;

            ASPxDateEdit dtDatumVijesti = page.FindControl("dtDatumVijesti") as ASPxDateEdit;
            ASPxCheckBox cbActiveNews = page.FindControl("cbActiveNews") as ASPxCheckBox;
            ASPxTextBox txtNaslovVijesti = page.FindControl("txtNaslovVijesti") as ASPxTextBox;
            ASPxTextBox txtNaslovVijesti_HR = page.FindControl("txtNaslovVijesti_HR") as ASPxTextBox;
            ASPxTextBox txtNaslovVijesti_SR = page.FindControl("txtNaslovVijesti_SR") as ASPxTextBox;
            ASPxTextBox txtNaslovVijesti_EN = page.FindControl("txtNaslovVijesti_EN") as ASPxTextBox;

            ASPxHtmlEditor ASPxHtmlEditorVijesti = page.FindControl("htmlNewsEditor") as ASPxHtmlEditor;
            ASPxHtmlEditor ASPxHtmlEditorVijesti_HR = page.FindControl("htmlNewsEditor_HR") as ASPxHtmlEditor;
            ASPxHtmlEditor ASPxHtmlEditorVijesti_SR = page.FindControl("htmlNewsEditor_SR") as ASPxHtmlEditor;
            ASPxHtmlEditor ASPxHtmlEditorVijesti_EN = page.FindControl("htmlNewsEditor_EN") as ASPxHtmlEditor;

            // The record ID is the edited row's ID_VIJESTI key as a string. Every text field and
            // the flag are overwritten with the form's current values.
            NewsMngr.Update(new VIJESTI()
            {
                ID_VIJESTI = e.Keys["ID_VIJESTI"].ToString(),
                DATUM_VIJESTI = dtDatumVijesti.Date,
                DUGI_TEKST_VIJESTI = ASPxHtmlEditorVijesti.Html,
                DUGI_TEKST_VIJESTI_HR = ASPxHtmlEditorVijesti_HR.Html,
                DUGI_TEKST_VIJESTI_SR = ASPxHtmlEditorVijesti_SR.Html,
                DUGI_TEKST_VIJESTI_EN = ASPxHtmlEditorVijesti_EN.Html,
                NASLOV_VIJESTI = txtNaslovVijesti.Text,
                NASLOV_VIJESTI_HR = txtNaslovVijesti_HR.Text,
                NASLOV_VIJESTI_SR = txtNaslovVijesti_SR.Text,
                NASLOV_VIJESTI_EN = txtNaslovVijesti_EN.Text,
                TEKST_VIJESTI = txtMemoKratkiTekst.Text,
                TEKST_VIJESTI_HR = txtMemoKratkiTekst_HR.Text,
                TEKST_VIJESTI_SR = txtMemoKratkiTekst_SR.Text,
                TEKST_VIJESTI_EN = txtMemoKratkiTekst_EN.Text,
                active = cbActiveNews.Checked

            });
            GV_News.CancelEdit();
            RefreshGV_News();
            e.Cancel = true;
        }

        protected void GV_News_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            // Deletion needs only the key, so the other VIJESTI fields stay unset.
            NewsMngr.Delete(new VIJESTI() { ID_VIJESTI = e.Keys["ID_VIJESTI"].ToString() });
            GV_News.CancelEdit();
            RefreshGV_News();
            e.Cancel = true;
        }
        protected void GV_News_HtmlDataCellPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableDataCellEventArgs e)
        {
            // Hovering over a cell shows its full value; null gives an empty tooltip.
            e.Cell.Attributes.Add("title", e.CellValue == null ? "" : e.CellValue.ToString());
        }

        protected void GV_News_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewEditorEventArgs e)
        {
            // Read-only columns get editors drawn without a border in the edit form.
            if (e.Column.ReadOnly)
            {
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }
        }

        protected void ppmExport_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // The clicked item's name picks PDF, XLS or RTF, and the exporter writes that file to
            // the response; any other name does nothing.
            if (e.Item.Name == "Pdf") gridExport.WritePdfToResponse();
            if (e.Item.Name == "Xls") gridExport.WriteXlsToResponse();
            if (e.Item.Name == "Rtf") gridExport.WriteRtfToResponse();
        }

    
    }
}
