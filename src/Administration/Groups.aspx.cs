/*
 * Lists library groups in a grid bound directly to LibraryGroupMngr.GetAll(), not through a
 * server-mode source. The grid can insert, rename and delete groups. The grid is bound in
 * Page_Init. The insert, update and delete handlers each call the manager, close the editor,
 * rebind the grid and cancel the grid's own operation. A detail grid loads registration info for
 * whichever group row it belongs to, and the popup menu exports the grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web.Data;
using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb.Administration
{
public partial class Groups : BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterUtilsScript(Page);
    }

    protected void Page_Init(object sender, EventArgs e)
    {
        // Init runs on every request, postbacks included, before the grid's edit events are raised
        // later in the page life cycle.
        Refreshgv_groups();
    }

    private void Refreshgv_groups()
    {
        gv_groups.DataSource = LibraryGroupMngr.GetAll();
        gv_groups.DataBind();
    }

    protected void gv_groups_RowInserting(object sender, ASPxDataInsertingEventArgs e)
    {
        // A blank group name arrives as null and is stored as an empty string instead.
        LibraryGroupMngr.Insert(new KORISNICI_GRUPE() { NAZIV_GRUPE = e.NewValues["NAZIV_GRUPE"] == null ? "" : e.NewValues["NAZIV_GRUPE"].ToString() });
        gv_groups.CancelEdit();
        Refreshgv_groups();
        e.Cancel = true;
    }

    protected void gv_groups_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
    {
        // The key comes from e.Keys[0], the grid's first key field; for example, a key of "7"
        // updates the group with ID 7.
        LibraryGroupMngr.Update(new KORISNICI_GRUPE()
        {
            ID_GRUPE = Convert.ToInt32(e.Keys[0]),
            NAZIV_GRUPE = e.NewValues["NAZIV_GRUPE"] == null ? "" : e.NewValues["NAZIV_GRUPE"].ToString()
        });
        gv_groups.CancelEdit();
        Refreshgv_groups();
        // Cancelling stops the grid from applying the same change itself after the manager has
        // done it.
        e.Cancel = true;
    }

    protected void gv_groups_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
    {
        // Only the ID is needed to identify the group to delete.
        LibraryGroupMngr.Delete(new KORISNICI_GRUPE()
        {
            ID_GRUPE = Convert.ToInt32(e.Keys[0])
        });
        gv_groups.CancelEdit();
        Refreshgv_groups();
        e.Cancel = true;
    }
    protected void gv_groups_HtmlDataCellPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableDataCellEventArgs e)
    {
        e.Cell.Attributes.Add("title", (e.CellValue == null ? "" : e.CellValue.ToString()));
    }
    protected void gv_groups_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewEditorEventArgs e)
    {
        if (e.Column.ReadOnly)
        {
            e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
        }    
    }
    /// <summary>
    /// The sender is the detail grid created for one master row, so its master key, turned into a
    /// string, selects only that group's registration info.
    /// </summary>
    protected void GV_RegistrationInfo_OnPerformDataSelect(object sender, EventArgs e)
    {
        (sender as DevExpress.Web.ASPxGridView.ASPxGridView).DataSource = RegistrationInfoMngr.GetAllByID((sender as DevExpress.Web.ASPxGridView.ASPxGridView).GetMasterRowKeyValue().ToString());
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
