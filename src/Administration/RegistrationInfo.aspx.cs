/*
 * Lets administrators view, edit and delete registration records in a DevExpress grid, and export
 * them to PDF, XLS or RTF. Every load rebinds the grid from RegistrationInfoMngr. The update and
 * delete handlers write through that manager, cancel the grid's own operation and rebind, so the
 * grid shows the stored state. Inserts are refused. Row highlighting and the unbound VALID column
 * apply the same expiry test, so a red bold row reads "NE" in that column.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DevExpress.Web.ASPxGridView;
using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;
using System.ComponentModel;
//Used For More Localization
using Resources;
namespace BibliotekaWeb.Administration
{
    public partial class RegistrationInfo : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterUtilsScript(this.Page);
            // The source is assigned in code rather than by a data source control, so it is set
            // again on every request, callbacks included; this lets the edit, delete and paging
            // handlers see the rows.
            RefreshGV_RegistrationInfo();
        }

        protected void Page_Init(object sender, EventArgs e)
        {
        }

        private void RefreshGV_RegistrationInfo()
        {

            GV_RegistrationInfo.DataSource = RegistrationInfoMngr.GetAllByID("");
            GV_RegistrationInfo.DataBind();

        }

        protected void GV_RegistrationInfo_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // Cancelling discards every insert, so no new row can be added through the grid.
            e.Cancel = true;
        }

        protected void GV_RegistrationInfo_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            // The two keys identify the record, and a missing key throws at ToString(). A null new
            // value becomes "" for the text fields. Convert.ToDateTime turns a null date into
            // DateTime.MinValue, so clearing VALID_UNTIL stores that minimum rather than leaving
            // the old value.
            RegistrationInfoMngr.Update(new REGISTRATION_INFO()
            {
                ID_KORISNIKA = e.Keys["ID_KORISNIKA"].ToString(),
                DATUM_REGISTRACIJE = e.Keys["DATUM_REGISTRACIJE"].ToString(),
                MAC_ADDRESS = e.NewValues["MAC_ADDRESS"] == null ? "" : e.NewValues["MAC_ADDRESS"].ToString(),
                MODUL = e.NewValues["MODUL"] == null ? "" : e.NewValues["MODUL"].ToString(),
                RADNA_STANICA = e.NewValues["RADNA_STANICA"] == null ? "" : e.NewValues["RADNA_STANICA"].ToString(),
                SERIAL = e.NewValues["SERIAL"] == null ? "" : e.NewValues["SERIAL"].ToString(),
                VALID_UNTIL = Convert.ToDateTime(e.NewValues["VALID_UNTIL"]),
                VALID_UNTIL_USER = Convert.ToDateTime(e.NewValues["VALID_UNTIL_USER"]),
                VLASNIK_APLIKACIJE = e.NewValues["VLASNIK_APLIKACIJE"] == null ? "" : e.NewValues["VLASNIK_APLIKACIJE"].ToString(),
                LAST_CHECKED = Convert.ToDateTime(e.NewValues["LAST_CHECKED"])
            });

            // Closing the editor and rebinding shows the saved values; the e.Cancel that follows
            // keeps the grid from applying the change itself.
            GV_RegistrationInfo.CancelEdit();
            RefreshGV_RegistrationInfo();

            e.Cancel = true;
        }

        protected void GV_RegistrationInfo_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            // Only the two key fields are filled. Through Convert.ToString a missing key becomes
            // "" instead of throwing, as ToString() would in the update handler.
            RegistrationInfoMngr.Delete(new REGISTRATION_INFO()
            {
                ID_KORISNIKA = Convert.ToString(e.Keys["ID_KORISNIKA"]),
                DATUM_REGISTRACIJE = Convert.ToString(e.Keys["DATUM_REGISTRACIJE"])
            });

            GV_RegistrationInfo.CancelEdit();
            RefreshGV_RegistrationInfo();

            e.Cancel = true;
        }

        protected void GV_RegistrationInfo_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
        {
            // Each cell's tooltip repeats its value as text; a null value gives an empty title.
            e.Cell.Attributes.Add("title", e.CellValue == null ? "" : e.CellValue.ToString());
        }
        protected void GV_RegistrationInfo_OnHtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
        {
            // The first comparison sets VALID_UNTIL against itself and always holds. The row is
            // therefore marked only when VALID_UNTIL_USER is present and earlier than
            // DateTime.Now; for example, a value from yesterday turns the row red and bold.
            if (DateTime.Compare(Convert.ToDateTime(e.GetValue("VALID_UNTIL")), Convert.ToDateTime(e.GetValue("VALID_UNTIL"))) == 0
                && e.GetValue("VALID_UNTIL_USER") != null && DateTime.Compare(Convert.ToDateTime(e.GetValue("VALID_UNTIL_USER")), DateTime.Now) < 0)
            {
                e.Row.ForeColor = System.Drawing.Color.Red;
                e.Row.Font.Bold = true;
            }
        }

        protected void GV_RegistrationInfo_CustomUnboundColumnData(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewColumnDataEventArgs e)
        {
            // VALID has no field in the data. It is computed per row from list source values with
            // the same test as the row highlighting, so "NE" and the red rows match.
            if (e.Column.FieldName == "VALID")
            {
                if (DateTime.Compare(Convert.ToDateTime(e.GetListSourceFieldValue("VALID_UNTIL")), Convert.ToDateTime(e.GetListSourceFieldValue("VALID_UNTIL"))) == 0
                && e.GetListSourceFieldValue("VALID_UNTIL_USER") != null && DateTime.Compare(Convert.ToDateTime(e.GetListSourceFieldValue("VALID_UNTIL_USER")), DateTime.Now) < 0)
                {
                    e.Value = "NE";
                }
                else
                    e.Value = "DA";
            }
        }

        protected void GV_RegistrationInfo_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewEditorEventArgs e)
        {
            // Read-only columns get borderless editors, so in the edit form their values look like
            // plain text rather than input boxes.
            if (e.Column.ReadOnly)
            {
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }
        }
        protected void ppmExport_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // A matching item streams the export straight into the response; an item with any
            // other name writes nothing.
            if (e.Item.Name == "Pdf")
                gridExport.WritePdfToResponse();
            if (e.Item.Name == "Xls")
                gridExport.WriteXlsToResponse();
            if (e.Item.Name == "Rtf")
                gridExport.WriteRtfToResponse();

        }
    }
}
