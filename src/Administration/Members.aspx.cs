/*
 * Shows the session user's library members in a master grid, with a detail grid of memberships for
 * each member; rows can be deleted but not added or edited. The master rows come from
 * vwLibraryMembers through LinqServerModeDataSource1, filtered by the user id in session. Each
 * detail grid asks GV_Memberships_DataSelect for its rows, which reads the library id and member
 * id from its master row. Deletes go through MemberMngr with that same pair of ids. The export
 * menu writes the master grid as PDF, XLS or RTF.
 */
using System;
using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;
using BibliotekaWeb.DAL;
using DevExpress.Web.ASPxClasses;
using DevExpress.Data.Linq;
using System.Linq;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.Data;
using DevExpress.Web.ASPxMenu;

namespace BibliotekaWeb.Administration
{
    public partial class Members : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ASPxWebControl.RegisterUtilsScript(this.Page);
            // Assigned on every load, so the master grid always reads through the Selecting
            // handler.
            this.GV_Members.DataSourceID = "LinqServerModeDataSource1";
        }

        protected void GV_Members_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
            // Inserts are refused.
            e.Cancel = true;
        }

        protected void GV_Members_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
            // Updates are refused.
            e.Cancel = true;
        }

        protected void GV_Members_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
        {
            // A member is identified by the pair of library id and member id from the row's
            // values; ToString throws if either value is missing.
            MemberMngr.Delete(new CLANOVI
            {
                ID_BIBLIOTEKE = e.Values["ID_BIBLIOTEKE"].ToString(),
                ID_CLANA = e.Values["ID_CLANA"].ToString()
            });
            GV_Members.CancelEdit();
            GV_Members.DataBind();
            // MemberMngr has already deleted the member and the grid is rebound, so cancelling
            // stops the grid's own delete.
            e.Cancel = true;
        }

        protected void GV_Members_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
        {
            e.Cell.Attributes.Add("title", (e.CellValue == null ? "" : e.CellValue.ToString()));
        }

        protected void GV_Members_CellEditorInitialize(object sender, ASPxGridViewEditorEventArgs e)
        {
            if (e.Column.ReadOnly)
            {
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }
        }

        protected void GV_Memberships_DataSelect(object sender, EventArgs e)
        {
            // The sender is the detail grid made for one expanded master row.
            ASPxGridView gridMemberships = sender as ASPxGridView;
            // The detail rows come from the master row of this detail grid, and the last two
            // filters are an empty string and the current time.
            int masterIndex = GV_Members.FindVisibleIndexByKeyValue(gridMemberships.GetMasterRowKeyValue());
            // Both ids are read by the master row's visible index found above.
            gridMemberships.DataSource = MembershipMngr.GetAllByIDs(GV_Members.GetRowValues(masterIndex, "ID_BIBLIOTEKE").ToString(), GV_Members.GetRowValues(masterIndex, "ID_CLANA").ToString(), "", DateTime.Now);
        }

        protected void LinqServerModeDataSource1_Selecting(object sender, LinqServerModeDataSourceSelectEventArgs e)
        {
            LinqServerModeDataSource1.KeyExpression = "RowKey";
            // A null session value converts to 0, which matches only rows with USER_ID 0.
            var uid = Convert.ToInt32(Session["uid"]);
            var ItemsQuery = from q in new BibliotekaModelContainer().vwLibraryMembers
                             where (q.USER_ID == uid)
                             select q;

            // The data source adds sorting and paging to this query before running it.
            e.QueryableSource = ItemsQuery;
        }

        protected void ppmExport_ItemClick(object source, MenuItemEventArgs e)
        {
            // Each menu item name selects one export format.
            if (e.Item.Name == "Pdf") gridExport.WritePdfToResponse();
            if (e.Item.Name == "Xls") gridExport.WriteXlsToResponse();
            if (e.Item.Name == "Rtf") gridExport.WriteRtfToResponse();
        }

    }
}
