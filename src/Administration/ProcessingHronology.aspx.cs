/*
 * Lists the session user's processing history from vwProcessingHronologies in a server-mode grid
 * and exports it. Page_Load points the grid at LinqServerModeDataSource1. That source's Selecting
 * handler builds a query filtered by the integer in Session["uid"], with RowKey as the row key.
 * Per-cell handlers add tooltips and strip borders from read-only editors, and the popup menu
 * writes the grid as PDF, XLS or RTF.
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
    public partial class ProcessingHronology : BasePage
    {
        /// <summary>
        /// One context per page instance; it backs the query the Selecting handler returns.
        /// </summary>
        BibliotekaWeb.DAL.BibliotekaModelContainer biblioteka = new BibliotekaWeb.DAL.BibliotekaModelContainer();
        protected void Page_Load(object sender, EventArgs e)
        {
            DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterUtilsScript(Page);
            // Set on each load so every request, postbacks included, binds through the server-mode
            // source.
            gv_processing.DataSourceID = "LinqServerModeDataSource1";
        }

        protected void Page_Init(object sender, EventArgs e)
        {
        }

        protected void gv_processing_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
        }

        protected void gv_processing_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
        }

        protected void gv_processing_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
        {
        }

        protected void gv_processing_HtmlDataCellPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableDataCellEventArgs e)
        {
            // Each cell's full text becomes its tooltip; null cells get an empty title.
            e.Cell.Attributes.Add("title", (e.CellValue == null ? "" : e.CellValue.ToString()));
        }

        protected void gv_processing_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewEditorEventArgs e)
        {
            // Read-only editors lose their border so they look like plain text in the edit form.
            if (e.Column.ReadOnly)
            {
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }    
        }

        protected void LinqServerModeDataSource1_Selecting(object sender, LinqServerModeDataSourceSelectEventArgs e)
        {
            // RowKey is the column server mode uses to tell rows apart, so it must be unique.
            e.KeyExpression = "RowKey"; 
            // With no uid in the session this is 0, and only rows with USER_ID 0 would be shown.
            var userID = Convert.ToInt32(this.Session["uid"]);
            IQueryable linq = from q in biblioteka.vwProcessingHronologies
                              where q.USER_ID == userID
                              select q;
            // The deferred query is handed over; paging and sorting are added before it executes.
            e.QueryableSource = linq;
        }

        protected void ppmExport_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // Only the three item names are matched; any other name writes nothing.
            if (e.Item.Name == "Pdf")
                gridExport.WritePdfToResponse();
            if (e.Item.Name == "Xls")
                gridExport.WriteXlsToResponse();
            if (e.Item.Name == "Rtf")
                gridExport.WriteRtfToResponse();
        }
    }
}
