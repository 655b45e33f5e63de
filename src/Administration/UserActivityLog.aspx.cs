/*
 * Shows the list returned by UserActivityMngr.GetAll() in a directly bound grid that refuses
 * inserts and edits and allows deletion. The grid is bound in Page_Init. Delete finds the entry by
 * its user_activity_log_id key, calls the manager and rebinds. The popup menu exports the grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;
using DevExpress.Web.Data;

namespace BibliotekaWeb.Administration
{
    public partial class UserActivityLog : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterUtilsScript(Page);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // Init runs on every request before the grid's edit events, so the grid has its rows
            // when those events fire.
            RefreshGV_UserActivityLog();
        }

        private void RefreshGV_UserActivityLog()
        {
            GV_UserActivityLog.DataSource = UserActivityMngr.GetAll();
            GV_UserActivityLog.DataBind();
        }


        protected void GV_UserActivityLog_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
            // Cancelling means no entry can be added from the grid.
            e.Cancel = true;
        }

        protected void GV_UserActivityLog_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
            // Cancelling means existing entries can't be edited from the grid.
            e.Cancel = true;
        }

        protected void GV_UserActivityLog_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
        {
            // The key is looked up by the name user_activity_log_id, so the grid's key field must
            // carry that name; a missing key converts to 0.
            UserActivityMngr.Delete(new user_activity_log() { user_activity_log_id = Convert.ToInt32(e.Keys["user_activity_log_id"]) });
            GV_UserActivityLog.CancelEdit();
            RefreshGV_UserActivityLog();
            // Cancelling stops the grid from deleting again after the manager already has.
            e.Cancel = true;
        }

        protected void GV_UserActivityLog_HtmlDataCellPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableDataCellEventArgs e)
        {
            // The tooltip repeats the full cell text; a null cell gets an empty title.
            e.Cell.Attributes.Add("title", (e.CellValue == null ? "" : e.CellValue.ToString()));
        }

        protected void GV_UserActivityLog_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewEditorEventArgs e)
        {
            if (e.Column.ReadOnly)
            {
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }    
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
