/*
 * Shows the session user's rows from vwLibraryActivityLogs in a server-mode grid. The grid refuses
 * inserts and edits and allows deletion. Page_Load sets the grid's source to
 * LinqServerModeDataSource1 and binds it. The source's Selecting handler supplies a query filtered
 * by Session["uid"] and keyed by RowKey. Delete passes the user ID and connection date to
 * LibraryActivityMngr and then rebinds, and the popup menu exports the grid.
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
    public partial class LibraryActivityLog : BasePage
    {
        /// <summary>
        /// One context per page instance; only the Selecting handler queries it.
        /// </summary>
        BibliotekaWeb.DAL.BibliotekaModelContainer biblioteka = new BibliotekaWeb.DAL.BibliotekaModelContainer();
        protected void Page_Load(object sender, EventArgs e)
        {
            DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterUtilsScript(Page);
            gv_libraryactivitylog.DataSourceID = "LinqServerModeDataSource1";
            // Binding on every load means the Selecting handler's query runs again on each
            // request, postbacks included.
            gv_libraryactivitylog.DataBind();
        }

        protected void gv_libraryactivitylog_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
            // Cancelling here means no row can be added from the grid.
            e.Cancel = true;
        }

        protected void gv_libraryactivitylog_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
            // Cancelling here means existing rows can't be edited from the grid.
            e.Cancel = true;
        }

        protected void gv_libraryactivitylog_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
        {
            // A row is identified by user ID and connection date together. A null ID throws in
            // ToString, while Convert.ToDateTime turns a null date into DateTime.MinValue.
            LibraryActivityMngr.Delete(new CONNECTION_INFO() { ID_KORISNIKA = e.Values["ID_KORISNIKA"].ToString(), DATUM_KONEKCIJE = Convert.ToDateTime(e.Values["DATUM_KONEKCIJE"]) });
            gv_libraryactivitylog.CancelEdit();
            gv_libraryactivitylog.DataBind();
            // Cancelling stops the grid's own delete from running after the manager has removed
            // the row.
            e.Cancel = true;
        }

        protected void gv_libraryactivitylog_HtmlDataCellPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableDataCellEventArgs e)
        {
            // The tooltip repeats the full cell text; a null cell gets an empty title.
            e.Cell.Attributes.Add("title", (e.CellValue == null ? "" : e.CellValue.ToString()));
        }

        protected void gv_libraryactivitylog_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewEditorEventArgs e)
        {
            // Read-only columns lose their editor border so they read as plain text while editing.
            if (e.Column.ReadOnly)
            {
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }    
        }

        protected void LinqServerModeDataSource1_Selecting(object sender, LinqServerModeDataSourceSelectEventArgs e)
        {
            // Server mode tells rows apart by this column, so it must be unique per row.
            e.KeyExpression = "RowKey"; 
            // A missing session value converts to 0, so only rows with USER_ID 0 would match.
            var userID = Convert.ToInt32(this.Session["uid"]);
            IQueryable linq = from q in biblioteka.vwLibraryActivityLogs
                              where q.USER_ID == userID
                              select q;
            // The query stays deferred; the data source applies paging and sorting before running
            // it.
            e.QueryableSource = linq;
        }

        protected void ppmExport_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            if (e.Item.Name == "Pdf")
                gridExport.WritePdfToResponse();
            if (e.Item.Name == "Xls")
                gridExport.WriteXlsToResponse();
            if (e.Item.Name == "Rtf")
                gridExport.WriteRtfToResponse();
        }
    }
}
