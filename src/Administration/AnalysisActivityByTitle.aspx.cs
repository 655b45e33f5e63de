/*
 * Shows the signed-in user's activity by title in a DevExpress grid backed by a server-mode LINQ
 * data source. Page_Load attaches the grid to LinqServerModeDataSource1 by ID. That source's
 * Selecting handler returns a query on vwAnalysisActivityByTitles, restricted to the user ID in
 * session and keyed by RowKey. The popup menu exports the grid through gridExport as PDF, XLS or
 * RTF into the response.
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
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxGridView;
using DevExpress.Data.Linq;

namespace BibliotekaWeb.Administration
{
    public partial class AnalysisActivityByTitle : BasePage
    {
        /// <summary>
        /// One model container per page instance. The query created on it in Selecting is deferred
        /// and is enumerated by the grid afterwards, not inside that handler.
        /// </summary>
        BibliotekaWeb.DAL.BibliotekaModelContainer model = new BibliotekaWeb.DAL.BibliotekaModelContainer();
        protected void Page_Load(object sender, EventArgs e)
        {
            ASPxWebControl.RegisterUtilsScript(Page);
            // Naming the data source control means the grid pulls its rows through
            // LinqServerModeDataSource1_Selecting.
            GV_AnalysisActivityByTitle.DataSourceID = "LinqServerModeDataSource1";
            GV_AnalysisActivityByTitle.DataBind();
        }
        protected void GV_AnalysisActivityByTitle_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e) { }
        protected void GV_AnalysisActivityByTitle_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e) { }
        protected void GV_AnalysisActivityByTitle_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e) { }
        protected void GV_AnalysisActivityByTitle_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e) {
            // Mirrors each cell value into the title attribute as a tooltip. A null cell yields an
            // empty title rather than a ToString exception.
            e.Cell.Attributes.Add("title", e.CellValue == null ? "" : e.CellValue.ToString());
        }
        protected void GV_AnalysisActivityByTitle_CellEditorInitialize(object sender, ASPxGridViewEditorEventArgs e){
            // Read-only columns get borderless editors in the edit form.
            if (e.Column.ReadOnly){
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }
        }
        protected void LinqServerModeDataSource1_Selecting(object sender, LinqServerModeDataSourceSelectEventArgs e)
        {
            // RowKey is the member the server-mode source uses to identify each row.
            e.KeyExpression = "RowKey";
            
            // A missing session entry converts to 0, so without a uid the query asks for USER_ID
            // 0.
            int userID = Convert.ToInt32(Session["uid"]);
            var query = from q in this.model.vwAnalysisActivityByTitles
                             where q.USER_ID == userID
                             select q;
            // The query is handed over unexecuted.
            e.QueryableSource = query; 
        }
        protected void ppmExport_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // Only the exact names Pdf, Xls and Rtf trigger an export.
            if (e.Item.Name == "Pdf") gridExport.WritePdfToResponse();
            if (e.Item.Name == "Xls") gridExport.WriteXlsToResponse();
            if (e.Item.Name == "Rtf") gridExport.WriteRtfToResponse();
        }
    }
}
