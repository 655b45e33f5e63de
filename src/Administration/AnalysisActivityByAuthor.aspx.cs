/*
 * Shows a per-author activity analysis in a DevExpress grid. On each load the grid is bound to a
 * server-mode LINQ data source, whose Selecting handler limits the view's rows to the user id held
 * in session. Each cell carries its value as a tooltip, and read-only editors lose their border.
 * An export menu writes the grid to the response as PDF, XLS or RTF.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using BibliotekaWeb.ObjectModel;
using BibliotekaWeb.BLL;
using BibliotekaWeb.DAL;
using DevExpress.Web.Data;
using DevExpress.Web.ASPxGridView;
using DevExpress.Data.Linq;

namespace BibliotekaWeb.Administration
{
    public partial class AnalysisActivityByAuthor : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterUtilsScript(Page);
          // The data source ID is set on every request, postbacks included, so the grid stays
          // bound to the server-mode source that the Selecting handler fills.
          GV_AnalysisActivityByAuthor.DataSourceID = "LinqServerModeDataSource1";
        }

        protected void GV_AnalysisActivityByAuthor_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
        }

        protected void GV_AnalysisActivityByAuthor_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
        }

        protected void GV_AnalysisActivityByAuthor_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
        {
        }

        protected void GV_AnalysisActivityByAuthor_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
        {
            // A null cell value gives an empty tooltip instead of calling ToString on null.
            e.Cell.Attributes.Add("title", e.CellValue == null ? "" : e.CellValue.ToString());
        }

        protected void GV_AnalysisActivityByAuthor_CellEditorInitialize(object sender, ASPxGridViewEditorEventArgs e)
        {
            if (e.Column.ReadOnly)
            {
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }
        }

        protected void LinqServerModeDataSource1_Selecting(object sender, LinqServerModeDataSourceSelectEventArgs e)
        {
            // RowKey names the view column that the server-mode source uses to identify rows.
            e.KeyExpression = "RowKey";
            // Convert.ToInt32 turns a missing session value into 0, so with no uid the query
            // matches only rows whose USER_ID is 0.
            int UserId = Convert.ToInt32(Session["uid"]);
            var query = from g in new BibliotekaModelContainer().vwAnalysisActivityByAuthors where g.USER_ID == UserId select g;
            // The query is handed over unexecuted, so the server-mode source can apply paging,
            // sorting and filtering in the database.
            e.QueryableSource = query;
        }

        protected void ppmExport_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // Item names are compared exactly, so a name other than Pdf, Xls or Rtf writes
            // nothing.
            if (e.Item.Name == "Pdf") gridExport.WritePdfToResponse();
            if (e.Item.Name == "Xls") gridExport.WriteXlsToResponse();
            if (e.Item.Name == "Rtf") gridExport.WriteRtfToResponse();
        }
    }
}
