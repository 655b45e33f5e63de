/*
 * Shows the signed-in user's activity rows from the vwAnalysisActivityByMember view in a grid and
 * a chart, and exports the grid as PDF, XLS or RTF. The grid reads through a LINQ server-mode
 * source, and that source's Selecting handler builds a query filtered by the user ID that the
 * login page stores in Session["uid"]. The grid's own insert, update and delete handlers do
 * nothing.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Data.Sql;

using BibliotekaWeb.DAL;
using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb.Administration
{
    public partial class AnalysisActivityByMember : BasePage
    {
        /// <summary>
        /// Runs on every request. The grid is pointed at the server-mode source by ID and the chart
        /// is bound before the image check. On a first, non-postback request that the chart
        /// recognises as a request for its image, the chart writes the image and the method returns
        /// early.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {

            DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterUtilsScript(Page);
            // Bind the grid view data source to the LINQ Server Mode source selector.
            this.GV_AnalysisActivityByMember.DataSourceID = LinqServerModeDataSource1.ID;
            this.WebChartControl1.DataBind();
            
            if (!IsPostBack) {
                // Render the Web Page or Process Image Requests.
                if (DevExpress.XtraCharts.Web.WebChartControl.ProcessImageRequest(this))
                    return;
            }
        }

        protected void Page_Init(object sender, System.EventArgs e)
        {
        }

        protected void GV_AnalysisActivityByMember_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
        }
        protected void GV_AnalysisActivityByMember_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
        }

        protected void GV_AnalysisActivityByMember_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
        }

        protected void GV_AnalysisActivityByMember_HtmlDataCellPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableDataCellEventArgs e)
        {
            e.Cell.Attributes.Add("title", e.CellValue == null ? "" : e.CellValue.ToString());
        }

        protected void GV_AnalysisActivityByMember_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewEditorEventArgs e)
        {
            if (e.Column.ReadOnly)
            {
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }
        }
        protected void LinqServerModeDataSource1_Selecting(object sender, DevExpress.Data.Linq.LinqServerModeDataSourceSelectEventArgs e)
        {
            // Specify the source key property name.
            e.KeyExpression = "RowKey";
            // Convert.ToInt32 returns 0 for a missing session value, so without a login the query
            // filters on USER_ID == 0.
            int userid = Convert.ToInt32(Session["uid"]);           
            // Associate the source with the data context, limited to the signed-in user.
            System.Linq.IQueryable<vwAnalysisActivityByMember> query = (new BibliotekaModelContainer().vwAnalysisActivityByMembers).Where(q => q.USER_ID==userid);
            // The query is not run here: handing over the IQueryable lets the server-mode source
            // add its own paging, sorting and filtering to it.
            e.QueryableSource = query;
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
