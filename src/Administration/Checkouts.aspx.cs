/*
 * Shows the checkout rows of the user held in Session["uid"] in a DevExpress grid, lets a row be
 * deleted and exports the grid. Page_Load points the grid at LinqServerModeDataSource1. That
 * source's Selecting handler supplies a query over vwCheckouts filtered by that user and keyed by
 * RowKey, so paging and sorting run against that query. Deleting passes the row's four identifying
 * values to CheckoutMngr and then rebinds. The popup menu writes the grid out through gridExport
 * as PDF, XLS or RTF.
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
    public partial class Checkouts : BasePage
    {
        /// <summary>
        /// One context per page instance, so each request builds its own; only the Selecting
        /// handler queries it.
        /// </summary>
        BibliotekaWeb.DAL.BibliotekaModelContainer biblioteka = new BibliotekaWeb.DAL.BibliotekaModelContainer();
        protected void Page_Load(object sender, EventArgs e)
        {
            DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterUtilsScript(Page);
            // Set on every load, including postbacks, so the grid always reads through the
            // server-mode source and its Selecting handler.
            gv_checkouts.DataSourceID = "LinqServerModeDataSource1";
        }

        protected void gv_checkouts_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
        }

        protected void gv_checkouts_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
        }

        protected void gv_checkouts_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
        {
            // Each value goes through ToString, so a null in any of the four columns throws before
            // the manager is called.
            CheckoutMngr.Delete(new POSUDBE() { ID_BIBLIOTECKE_GRADJE = e.Values["ID_BIBLIOTECKE_GRADJE"].ToString(), ID_BIBLIOTEKE = e.Values["ID_BIBLIOTEKE"].ToString(), ID_CLANA = e.Values["ID_CLANA"].ToString(), DATUM_POSUDBE = e.Values["DATUM_POSUDBE"].ToString() });
            gv_checkouts.CancelEdit();
            gv_checkouts.DataBind();
            // Cancelling stops the grid from running its own delete against the data source after
            // the manager has already removed the row.
            e.Cancel = true;
        }

        protected void gv_checkouts_HtmlDataCellPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableDataCellEventArgs e)
        {
            // The title attribute shows the full cell text as a tooltip; a null cell gets an empty
            // title.
            e.Cell.Attributes.Add("title", (e.CellValue == null ? "" : e.CellValue.ToString()));
        }

        protected void gv_checkouts_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewEditorEventArgs e)
        {
            // Removing the border on read-only columns makes their editors look like plain text in
            // the edit form.
            if (e.Column.ReadOnly)
            {
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }    
        }

        protected void LinqServerModeDataSource1_Selecting(object sender, LinqServerModeDataSourceSelectEventArgs e)
        {
            // Server mode identifies rows by this view column, so RowKey must be unique per row.
            e.KeyExpression = "RowKey"; 
            // Convert.ToInt32 turns a missing session value into 0, so the filter then matches
            // only rows whose USER_ID is 0.
            var userID = Convert.ToInt32(this.Session["uid"]);
            IQueryable linq = from q in biblioteka.vwCheckouts
                              where q.USER_ID == userID
                              select q;
            // The query is deferred; the data source adds paging and sorting before it runs.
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
