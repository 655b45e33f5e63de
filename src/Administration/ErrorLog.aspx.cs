/*
 * Lists error log entries in a grid where rows can be deleted but not added or edited, and exports
 * the grid to PDF, XLS or RTF. Page_Init binds the grid from ErrorLogMngr on every request, so its
 * rows exist before postback events and exports run. A delete removes the entry through
 * ErrorLogMngr and then reloads the grid by the same route.
 */
using System;
using BibliotekaWeb.ObjectModel;
using BibliotekaWeb.DAL;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Resources;
using System.Web;
using BibliotekaWeb.BLL;
using DevExpress.Web.ASPxMenu;

namespace BibliotekaWeb.Administration
{
    public partial class ErrorLog : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ASPxWebControl.RegisterUtilsScript(this.Page);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // Binding in Init, on postbacks too, gives the grid its rows before its row events and
            // callbacks are handled.
            RefreshGV_ErrorLog();
        }
        private void RefreshGV_ErrorLog()
        {
            GV_ErrorLog.DataSource = ErrorLogMngr.GetAllErrorsByID("");
            GV_ErrorLog.DataBind();
        }

        protected void GV_ErrorLog_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
            // Cancelling refuses the insert, so the log stays unchanged.
            e.Cancel = true;
        }

        protected void GV_ErrorLog_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
            // Edits are refused the same way.
            e.Cancel = true;
        }

        protected void GV_ErrorLog_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
        {
            // The entity carries only the ID read from the deleted row's key.
            ErrorLogMngr.Delete(new ERROR_LOG
            {
                ID = Convert.ToInt32(e.Keys["ID"])
            });
            GV_ErrorLog.CancelEdit();
            RefreshGV_ErrorLog();
            // The entry is already removed and the grid reloaded by hand, so cancelling keeps the
            // grid from running its own delete.
            e.Cancel = true;
        }

        protected void GV_ErrorLog_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
        {
            e.Cell.Attributes.Add("title", (e.CellValue == null ? "" : e.CellValue.ToString()));
        }

        protected void GV_ErrorLog_CellEditorInitialize(object sender, ASPxGridViewEditorEventArgs e)
        {
            if (e.Column.ReadOnly)
            {
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }
        }

        protected void ppmExport_ItemClick(object source, MenuItemEventArgs e)
        {
            // A name matching none of the three items writes nothing.
            if (e.Item.Name == "Pdf") gridExport.WritePdfToResponse();
            if (e.Item.Name == "Xls") gridExport.WriteXlsToResponse();
            if (e.Item.Name == "Rtf") gridExport.WriteRtfToResponse();
        }

    }
}
