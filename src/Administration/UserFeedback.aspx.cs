/*
 * Shows the session user's feedback rows from vwUserFeedbacks in a server-mode grid that refuses
 * inserts and edits and allows deletion. Page_Load points the grid at LinqServerModeDataSource1.
 * The source's Selecting handler returns a query filtered by Session["uid"] and keyed by RowKey.
 * Delete hands three row values to UserFeedbackMngr, closes the editor and rebinds. The popup menu
 * writes the grid through gridExport.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;
using DevExpress.Data.Linq;
using DevExpress.Web.Data;

namespace BibliotekaWeb.Administration
{
    public partial class UserFeedback : BasePage
    {
        /// <summary>
        /// One context per page instance; the Selecting handler builds its query from it.
        /// </summary>
        BibliotekaWeb.DAL.BibliotekaModelContainer biblioteka = new BibliotekaWeb.DAL.BibliotekaModelContainer();
        protected void Page_Load(object sender, EventArgs e)
        {
            DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterUtilsScript(Page);
            // Set on every load so postbacks also bind through the server-mode source.
            GV_UserFeedback.DataSourceID = "LinqServerModeDataSource1";
        }

        protected void Page_Init(object sender, EventArgs e)
        {
        }

        protected void GV_UserFeedback_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
            // Cancelling means no feedback row can be added from the grid.
            e.Cancel = true;
        }

        protected void GV_UserFeedback_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
            // Cancelling means feedback rows can't be edited from the grid.
            e.Cancel = true;
        }

        protected void GV_UserFeedback_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
        {
            // The row is identified by library ID, feedback ID and entry date together; the grid's
            // key is RowKey, so all three are read from the row values.
            UserFeedbackMngr.Delete(new PRIJEDLOZI_POHVALE_KRITIKE() { ID_BIBLIOTEKE = Convert.ToString(e.Values["ID_BIBLIOTEKE"]), ID_PRIJEDLOGA = Convert.ToString(e.Values["ID_PRIJEDLOGA"]), DATUM_UNOSA = Convert.ToDateTime(e.Values["DATUM_UNOSA"]) });
            // Closing the editor and rebinding makes the grid show the data left after the
            // manager's delete.
            GV_UserFeedback.CancelEdit();
            GV_UserFeedback.DataBind();
            // Cancelling keeps the grid from running its own delete after the manager has already
            // removed the row.
            e.Cancel = true;
        }

        protected void GV_UserFeedback_HtmlDataCellPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableDataCellEventArgs e)
        {
            // Each cell's full text becomes its tooltip; null values give an empty title.
            e.Cell.Attributes.Add("title", (e.CellValue == null ? "" : e.CellValue.ToString()));
        }

        protected void GV_UserFeedback_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewEditorEventArgs e)
        {
            // Read-only editors lose their border so they look like plain text in the edit form.
            if (e.Column.ReadOnly)
            {
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }    
        }

        protected void LinqServerModeDataSource1_Selecting(object sender, LinqServerModeDataSourceSelectEventArgs e)
        {
            // Server mode identifies rows by RowKey, so the view must keep it unique.
            e.KeyExpression = "RowKey"; 
            // Convert.ToInt32 gives 0 when the session holds no uid, so only rows with USER_ID 0
            // would match.
            var userID = Convert.ToInt32(this.Session["uid"]);
            IQueryable linq = from q in biblioteka.vwUserFeedbacks
                              where q.USER_ID == userID
                              select q;
            // The query is deferred; the data source adds paging and sorting before it runs.
            e.QueryableSource = linq;
        }

        protected void ppmExport_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // Only Pdf, Xls and Rtf are matched; any other item name writes nothing.
            if (e.Item.Name == "Pdf")
                gridExport.WritePdfToResponse();
            if (e.Item.Name == "Xls")
                gridExport.WriteXlsToResponse();
            if (e.Item.Name == "Rtf")
                gridExport.WriteRtfToResponse();
        }
    }
}
