/*
 * Manages serial-number requests in a DevExpress grid. Rows come from SerialRequestMngr.GetAll and
 * are bound in Page_Init on every request. Edits and deletes go through SerialRequestMngr, and the
 * grid is rebound afterwards. The update handler builds a new SERIAL_REQUEST from the posted new
 * values and the id key instead of changing a loaded object. Each handler that saves then cancels
 * the grid's own operation. The export menu sends the grid to the response as PDF, XLS or RTF.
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
    public partial class SerialRequests : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ASPxWebControl.RegisterUtilsScript(Page);
        }

        /// <summary>
        /// Binding here on every request, postbacks included, gives the grid its rows before edit
        /// and delete events are handled.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            Refreshgv_serialrequest();
        }

        private void Refreshgv_serialrequest()
        {
            gv_serialrequest.DataSource = SerialRequestMngr.GetAll();
            gv_serialrequest.DataBind();
        }

        protected void gv_serialrequest_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e) { }
        protected void gv_serialrequest_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            // The entity starts empty, so any field not set below reaches Update with its default
            // value.
            var sr = new SERIAL_REQUEST();
            sr.id = Convert.ToInt32(e.Keys["id"]); 
            // Null text values are turned into empty strings, so a cleared text field is stored on
            // the entity as "" and never as null.
            sr.APP_OWNER = e.NewValues["APP_OWNER"] == null ? "" : e.NewValues["APP_OWNER"].ToString(); 
            // Dates stay nullable. A blank value becomes null; anything else goes through
            // Convert.ToDateTime, which returns a posted DateTime unchanged and parses a string.
            sr.DATUM_PREUZIMANJA = e.NewValues["DATUM_PREUZIMANJA"] == null ? (DateTime?)null : Convert.ToDateTime(e.NewValues["DATUM_PREUZIMANJA"]); 
            sr.DATUM_ZAHTJEVA = e.NewValues["DATUM_ZAHTJEVA"] == null ? (DateTime?)null : Convert.ToDateTime(e.NewValues["DATUM_ZAHTJEVA"]); 
            sr.ID_BIBLIOTEKE = e.NewValues["ID_BIBLIOTEKE"] == null ? "" : e.NewValues["ID_BIBLIOTEKE"].ToString();
            sr.MAC_ADDRESS = e.NewValues["MAC_ADDRESS"] == null ? "" : e.NewValues["MAC_ADDRESS"].ToString();
            sr.MODUL = e.NewValues["MODUL"] == null ? "" : e.NewValues["MODUL"].ToString();
            // The library name is read from the NAZIV_BIBLIOTEKE_SR field, not one named like the
            // property, so the grid column's field name must remain NAZIV_BIBLIOTEKE_SR.
            sr.NAZIV_BIBLIOTEKE = e.NewValues["NAZIV_BIBLIOTEKE_SR"] == null ? "" : e.NewValues["NAZIV_BIBLIOTEKE_SR"].ToString();
            sr.USER_ADDRESS = e.NewValues["USER_ADDRESS"] == null ? "" : e.NewValues["USER_ADDRESS"].ToString();
            sr.USER_E_MAIL = e.NewValues["USER_E_MAIL"] == null ? "" : e.NewValues["USER_E_MAIL"].ToString();
            sr.USER_PHONE = e.NewValues["USER_PHONE"] == null ? "" : e.NewValues["USER_PHONE"].ToString();
            sr.WORKSTATION = e.NewValues["WORKSTATION"] == null ? "" : e.NewValues["WORKSTATION"].ToString();
            sr.SERIAL = e.NewValues["SERIAL"] == null ? "" : e.NewValues["SERIAL"].ToString(); 
            // Convert.ToBoolean maps null to false, so an unset check box saves as false. A string
            // value must read True or False (any case), or the conversion throws.
            sr.ODOBRENO = Convert.ToBoolean(e.NewValues["ODOBRENO"]);
            sr.PREUZETO = Convert.ToBoolean(e.NewValues["PREUZETO"]);
            sr.IZMIRENE_OBAVEZE = Convert.ToBoolean(e.NewValues["IZMIRENE_OBAVEZE"]);
            // Update receives the whole rebuilt entity, with id as the only key taken from the
            // grid.
            SerialRequestMngr.Update(sr);
            gv_serialrequest.CancelEdit();
            Refreshgv_serialrequest();
            // The edit form is closed and the grid rebound from GetAll so it shows the stored row.
            // Cancelling keeps the grid from applying the update to its own bound data as well.
            e.Cancel = true;
        }
        protected void gv_serialrequest_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e) {
            // Only id is filled in on the entity handed to Delete.
            SerialRequestMngr.Delete(new SERIAL_REQUEST() { id = Convert.ToInt32(e.Keys["id"]) });
            gv_serialrequest.CancelEdit();
            Refreshgv_serialrequest();
            // Cancelled for the same reason as in the update handler, after the manager has done
            // the delete and the grid has been rebound.
            e.Cancel = true;
        }
        protected void gv_serialrequest_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)           {
            // Shows each cell's value as a tooltip; null gives an empty title.
            e.Cell.Attributes.Add("title", e.CellValue == null ? "" : e.CellValue.ToString());
        }
        protected void gv_serialrequest_CellEditorInitialize(object sender, ASPxGridViewEditorEventArgs e)
        {
            if (e.Column.ReadOnly)
            {
                // Read-only columns get editors with no border.
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }
        }
        protected void ppmExport_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // Exact item names choose the format; any other name exports nothing.
            if (e.Item.Name == "Pdf") gridExport.WritePdfToResponse();
            if (e.Item.Name == "Xls") gridExport.WriteXlsToResponse();
            if (e.Item.Name == "Rtf") gridExport.WriteRtfToResponse();
        }
    }
}
