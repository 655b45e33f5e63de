/*
 * Shows the delay rows from vwDelays for the user whose id is held in session, in a grid that can
 * be exported to PDF, XLS or RTF. Page_Load points the grid at LinqServerModeDataSource1 on each
 * request. When the grid needs data, the source's Selecting handler builds a LINQ query filtered
 * by that user id. The data source then applies the grid's sorting and paging to the query before
 * it runs.
 */
using System;
using BibliotekaWeb.ObjectModel;
using DevExpress.Data.Linq;
using BibliotekaWeb.DAL;
using DevExpress.Web.ASPxClasses;
using System.Linq;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.Data;
using DevExpress.Web.ASPxMenu;

namespace BibliotekaWeb.Administration
{
    public partial class Delays : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ASPxWebControl.RegisterUtilsScript(this.Page);
            // Setting the ID on every load makes the grid get its rows through the Selecting
            // handler below.
            gv_delays.DataSourceID = "LinqServerModeDataSource1";
        }

        protected void Page_Init(object sender, EventArgs e)
        {
        }

        protected void gv_delays_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
        }

        protected void gv_delays_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
        }

        protected void gv_delays_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
        {
        }

        protected void gv_delays_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
        {
            // The cell's full text goes into its title attribute, so the browser shows it as a
            // tooltip; a null value gives an empty title instead of throwing.
            e.Cell.Attributes.Add("title", (e.CellValue == null ? "" : e.CellValue.ToString()));
        }

        protected void gv_delays_CellEditorInitialize(object sender, ASPxGridViewEditorEventArgs e)
        {
            // Editors of read-only columns lose their border, so they look like plain text in the
            // edit form.
            if (e.Column.ReadOnly)
            {
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }
        }

        protected void LinqServerModeDataSource1_Selecting(object sender, LinqServerModeDataSourceSelectEventArgs e)
        {
            // RowKey is the column the server-mode source uses to tell rows apart.
            LinqServerModeDataSource1.KeyExpression = "RowKey";
            // Convert.ToInt32 returns 0 for a null session value, so a missing uid filters on
            // USER_ID 0 instead of failing.
            var uid = Convert.ToInt32(Session["uid"]);
            var ItemsQuery = from q in new BibliotekaModelContainer().vwDelays
                             where (q.USER_ID == uid)
                             select q;

            // The query is handed over unexecuted.
            e.QueryableSource = ItemsQuery;
        }

        protected void ppmExport_ItemClick(object source, MenuItemEventArgs e)
        {
            // The three checks are independent; an item whose name matches none of them writes
            // nothing.
            if (e.Item.Name == "Pdf") gridExport.WritePdfToResponse();
            if (e.Item.Name == "Xls") gridExport.WriteXlsToResponse();
            if (e.Item.Name == "Rtf") gridExport.WriteRtfToResponse();
        }

    }
}
