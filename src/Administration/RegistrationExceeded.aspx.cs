/*
 * Lists REGISTRATION_EXCEEDED records in a DevExpress grid and lets the user delete rows or export
 * the grid. Page_Init fills the grid through RegistrationExceededMngr.GetAllByID on every request.
 * Delete goes through the manager, then the page rebinds through the same helper. Insert and
 * update are cancelled in their handlers, so those grid actions save nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxGridView;

namespace BibliotekaWeb.Administration
{
    public partial class RegistrationExceeded : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ASPxWebControl.RegisterUtilsScript(Page);
        }

        /// <summary>
        /// The grid is bound here on every request, postbacks included, so its rows are in place
        /// before row events are handled.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            RefreshGV_RegistrationExceeded();
        }

        private void RefreshGV_RegistrationExceeded()
        {
            GV_RegistrationExceeded.DataSource = BLL.RegistrationExceededMngr.GetAllByID("");
            GV_RegistrationExceeded.DataBind();
        }
        protected void GV_RegistrationExceeded_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e) { 
            // Cancelling refuses the insert; nothing is stored.
            e.Cancel = true;
        }
        protected void GV_RegistrationExceeded_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e) {
            // Edits are likewise refused by cancelling.
            e.Cancel = true;
        }
        protected void GV_RegistrationExceeded_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e) {
            // Only ID is set on the entity passed to Delete; its other fields keep their defaults.
            BLL.RegistrationExceededMngr.Delete(new REGISTRATION_EXCEEDED() { ID = Convert.ToInt32(e.Keys["ID"]) });
            GV_RegistrationExceeded.CancelEdit();
            RefreshGV_RegistrationExceeded();
            // The manager has already removed the row and the grid has been rebound. Cancelling
            // stops the grid from running its own delete against the bound list.
            e.Cancel = true;
        }
        protected void GV_RegistrationExceeded_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)           {
            // Cell text becomes a tooltip; a null cell gets an empty title.
            e.Cell.Attributes.Add("title", e.CellValue == null ? "" : e.CellValue.ToString());
        }
        protected void GV_RegistrationExceeded_CellEditorInitialize(object sender, ASPxGridViewEditorEventArgs e)
        {
            if (e.Column.ReadOnly)
            {
                // Read-only column editors are drawn without a border.
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }
        }
          protected void ppmExport_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // Export runs only for the exact item names Pdf, Xls and Rtf.
            if (e.Item.Name == "Pdf") gridExport.WritePdfToResponse();
            if (e.Item.Name == "Xls") gridExport.WriteXlsToResponse();
            if (e.Item.Name == "Rtf") gridExport.WriteRtfToResponse();
        }
    }
}
