/*
 * Lists library material for the session's user id in a DevExpress grid backed by a server-mode
 * LINQ data source. Cells carry tooltips, read-only editors are borderless, and the grid exports
 * to PDF, XLS or RTF. Inserts and updates are cancelled, so the grid never writes them through. A
 * delete goes to LibraryMaterialMngr with the row's two ids, after which the grid leaves edit
 * mode, rebinds and cancels its own delete.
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
using System.Web.Configuration;

namespace BibliotekaWeb.Administration
{
    public partial class LibraryMaterial : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterUtilsScript(Page);
        gv_librarymaterial.DataSourceID = "LinqServerModeDataSource1"; }
        protected void gv_librarymaterial_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
            // Cancelling keeps the grid from passing the new row on to its data source.
            e.Cancel = true;
        }

        protected void gv_librarymaterial_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
            e.Cancel = true;
        }

        protected void gv_librarymaterial_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
        {

            // The catalog record is identified by both the material id and the library id from the
            // row's values. A null in either throws on ToString before anything is deleted.
            LibraryMaterialMngr.Delete(new KATALOSKI_LISTICI()
            {
                ID_BIBLIOTECKE_GRADJE = e.Values["ID_BIBLIOTECKE_GRADJE"].ToString(),
                ID_BIBLIOTEKE = e.Values["ID_BIBLIOTEKE"].ToString()

            });

            // Leaving edit mode and rebinding make the grid reread the source, so the deleted row
            // no longer shows.
            gv_librarymaterial.CancelEdit();             
            gv_librarymaterial.DataBind();
            // Cancelling stops the grid from attempting its own delete after the manager has
            // already removed the row.
            e.Cancel = true;
        }

        protected void gv_librarymaterial_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
        {
            e.Cell.Attributes.Add("title", e.CellValue == null ? "" : e.CellValue.ToString());
        }

        protected void gv_librarymaterial_CellEditorInitialize(object sender, ASPxGridViewEditorEventArgs e)
        {
            if (e.Column.ReadOnly)
            {
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }
        }

        protected void LinqServerModeDataSource1_Selecting(object sender, LinqServerModeDataSourceSelectEventArgs e)
        {
            e.KeyExpression = "RowKey";
            // A missing session uid converts to 0, which matches only rows whose USER_ID is 0.
            int UserId = Convert.ToInt32(Session["uid"]);
            var query = from g in new BibliotekaModelContainer().vwLibraryMaterials where g.USER_ID == UserId select g;
            e.QueryableSource = query;
        }

        protected void ppmExport_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            if (e.Item.Name == "Pdf") gridExport.WritePdfToResponse();
            if (e.Item.Name == "Xls") gridExport.WriteXlsToResponse();
            if (e.Item.Name == "Rtf") gridExport.WriteRtfToResponse();
        }
    }
}
