/*
 * Shows the logged-in user's rows from the title-author view in a read-only DevExpress grid. The
 * server-mode LINQ source builds its query on each select, limited to the user id kept in session,
 * and the grid pages and sorts against it by RowKey. Insert, update and delete are all cancelled.
 * Cells carry their value as a tooltip, and a popup menu exports the grid.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;


namespace BibliotekaWeb.Administration
{
    public partial class TitlesAuthors : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterUtilsScript(Page);
            // The data source is set and bound on every request, postbacks included, so the grid
            // always reads through the Selecting handler below.
            gv_titlesauthors.DataSourceID = "LinqServerModeDataSource1";
            gv_titlesauthors.DataBind();

        }

        protected void gv_titlesauthors_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // Cancelling here, and in the update and delete handlers below, stops the grid from
            // passing changes on to the data source.
            e.Cancel = true;
        }

        protected void gv_titlesauthors_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            e.Cancel = true;
        }

        protected void gv_titlesauthors_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            e.Cancel = true;
        }
        protected void gv_titlesauthors_HtmlDataCellPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableDataCellEventArgs e)
        {
            // A null cell value gets an empty tooltip instead of throwing on ToString.
            e.Cell.Attributes.Add("title", e.CellValue == null ? "" : e.CellValue.ToString());

        }
        protected void gv_titlesauthors_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewEditorEventArgs e)
        {
            if (e.Column.ReadOnly)
            {
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }
        }


        protected void LinqServerModeDataSource1_Selecting(object sender, DevExpress.Data.Linq.LinqServerModeDataSourceSelectEventArgs e)
        {   

            e.KeyExpression = "RowKey";
            // Convert.ToInt32 gives 0 when the session holds no uid.
            int uid = Convert.ToInt32(Session["uid"]);
            IQueryable<vwTitlesAuthor> query =
                from q in new BibliotekaWeb.DAL.BibliotekaModelContainer().vwTitlesAuthors
                where (
                q.USER_ID == uid

                )
                select q;
            e.QueryableSource = query;
        }
        
        protected void ppmExport_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // Only the item names Pdf, Xls and Rtf start an export; any other item does nothing.
            if (e.Item.Name == "Pdf")
                gridExport.WritePdfToResponse();
            if (e.Item.Name == "Xls")
                gridExport.WriteXlsToResponse();
            if (e.Item.Name == "Rtf")
                gridExport.WriteRtfToResponse();
        }


    }
}
