/*
 * Shows the signed-in user's activity by member group in a DevExpress grid fed by a server-mode
 * LINQ data source. Page_Load binds the grid to LinqServerModeDataSource1 by name. When the grid
 * asks that source for data, the Selecting handler supplies a query over
 * vwAnalysisActivityByMemberGroups, filtered to the session user and keyed by RowKey. The export
 * popup menu writes the grid through gridExport to the response as PDF, XLS or RTF.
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
    public partial class AnalysisActivityByMemberGroup : BasePage
    {
        /// <summary>
        /// The page instance owns one model container. The query built on it in Selecting is only
        /// handed over there, and it runs later when the grid enumerates it.
        /// </summary>
        BibliotekaWeb.DAL.BibliotekaModelContainer model = new BibliotekaWeb.DAL.BibliotekaModelContainer();
        protected void Page_Load(object sender, EventArgs e)
        {
            ASPxWebControl.RegisterUtilsScript(Page);
            // Binding by name ties the grid to the LinqServerModeDataSource1 control, so its rows
            // come from LinqServerModeDataSource1_Selecting below.
            GV_AnalysisActivityByMemberGroup.DataSourceID = "LinqServerModeDataSource1";
            GV_AnalysisActivityByMemberGroup.DataBind();
        }
        protected void GV_AnalysisActivityByMemberGroup_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e) { }
        protected void GV_AnalysisActivityByMemberGroup_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e) { }
        protected void GV_AnalysisActivityByMemberGroup_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e) { }
        protected void GV_AnalysisActivityByMemberGroup_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e) {
            // Puts each cell's text in its title attribute so the value shows as a tooltip. A null
            // value gives an empty title instead of a ToString exception.
            e.Cell.Attributes.Add("title", e.CellValue == null ? "" : e.CellValue.ToString());
        }
        protected void GV_AnalysisActivityByMemberGroup_CellEditorInitialize(object sender, ASPxGridViewEditorEventArgs e){
            // Editors of read-only columns lose their border in edit mode.
            if (e.Column.ReadOnly){
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }
        }
        protected void LinqServerModeDataSource1_Selecting(object sender, LinqServerModeDataSourceSelectEventArgs e){
            // The server-mode source tells rows apart by the view's RowKey member.
            e.KeyExpression = "RowKey";
            // Convert.ToInt32 turns a missing session value into 0, so with no uid stored the view
            // is filtered on USER_ID 0.
            int userID = Convert.ToInt32(Session["uid"]);
            var query = from q in this.model.vwAnalysisActivityByMemberGroups
                             where q.USER_ID == userID
                             select q;

            // Only the IQueryable is passed on; the query is not executed in this handler.
            e.QueryableSource = query; 
        }
        protected void ppmExport_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // Names are compared exactly, so a menu item with any other name exports nothing.
            if (e.Item.Name == "Pdf") gridExport.WritePdfToResponse();
            if (e.Item.Name == "Xls") gridExport.WriteXlsToResponse();
            if (e.Item.Name == "Rtf") gridExport.WriteRtfToResponse();
        }
    }
}
