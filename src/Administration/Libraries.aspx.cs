/*
 * Edits library records (KORISNICI) in a grid with combo lookups for group and canton, shows each
 * library's registration info in a detail grid, and exports the grid. Page_Init rebinds the grid
 * from the BLL managers on every request. The insert, update and delete handlers write through
 * KorisniciMngr, close the edit form, rebind, and cancel the grid's own data operation so the grid
 * performs no write itself.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using DevExpress.Web.ASPxGridView;

using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb.Administration
{
        public partial class Libraries : BasePage
        {
        #region Grupa kji

            protected void Page_Load(object sender, EventArgs e)
            {
                DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterUtilsScript(Page);
            }

            protected void Page_Init(object sender, System.EventArgs e)
            {
                // Binding in Init on every request, postbacks included, gives the grid its rows
                // before the row events and callbacks are handled later in the page cycle.
                RefreshGv_Libraries();
            }

            /// <summary>
            /// Fills the ID_GRUPE and ID_KANTONA combo columns with their lookup lists before the
            /// grid binds, so the columns have the lists that turn stored IDs into names. If either
            /// column is not a combo column, the `as` cast yields null and the assignment throws.
            /// </summary>
            private void RefreshGv_Libraries()
            {
                (this.gv_libraries.Columns["ID_GRUPE"] as GridViewDataComboBoxColumn).PropertiesComboBox.DataSource = LibraryGroupMngr.GetAll();                
                (this.gv_libraries.Columns["ID_KANTONA"] as GridViewDataComboBoxColumn).PropertiesComboBox.DataSource = CantonMngr.GetAll();                

                this.gv_libraries.DataSource = KorisniciMngr.GetAll();
                this.gv_libraries.DataBind();
            }

            #region Update, Insert, Delete
            protected void gv_libraries_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
            {
                // Missing text fields are stored as "" rather than null. Because Convert returns
                // the type's default for null, a missing active value becomes false and a missing
                // canton or group ID becomes 0.
                KorisniciMngr.Insert(new KORISNICI
                {
                    NAZIV_BIBLIOTEKE = e.NewValues["NAZIV_BIBLIOTEKE"] == null ? "" : e.NewValues["NAZIV_BIBLIOTEKE"].ToString(),
                    MATICNI_BROJ = e.NewValues["MATICNI_BROJ"] == null ? "" : e.NewValues["MATICNI_BROJ"].ToString(),
                    NAZIV_MJESTA = e.NewValues["NAZIV_MJESTA"] == null ? "" : e.NewValues["NAZIV_MJESTA"].ToString(),
                    POREZNI_BROJ = e.NewValues["POREZNI_BROJ"] == null ? "" : e.NewValues["POREZNI_BROJ"].ToString(),
                    TELEFON = e.NewValues["TELEFON"] == null ? "" : e.NewValues["TELEFON"].ToString(),
                    WEB = e.NewValues["WEB"] == null ? "" : e.NewValues["WEB"].ToString(),
                    ADRESA = e.NewValues["ADRESA"] == null ? "" : e.NewValues["ADRESA"].ToString(),
                    E_MAIL = e.NewValues["E_MAIL"] == null ? "" : e.NewValues["E_MAIL"].ToString(),
                    FAX = e.NewValues["FAX"] == null ? "" : e.NewValues["FAX"].ToString(),                   
                    active = Convert.ToBoolean(e.NewValues["active"]),
                    ID_KANTONA = Convert.ToInt32(e.NewValues["ID_KANTONA"]),
                    ID_GRUPE = Convert.ToInt32(e.NewValues["ID_GRUPE"])
                });

                this.gv_libraries.CancelEdit();
                RefreshGv_Libraries();
                // Marks the event as handled so the grid skips its own insert; the edit form is
                // already closed and the rows are already reloaded.
                e.Cancel = true;
            }

            protected void gv_libraries_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
            {
                // Uses the same field mapping as insert, plus the key read from the grid's key
                // field ID_BIBLIOTEKE as a string. Every other field is overwritten with the
                // submitted value.
                KorisniciMngr.Update(new KORISNICI
                {
                    ID_BIBLIOTEKE = e.Keys["ID_BIBLIOTEKE"].ToString(),
                    NAZIV_BIBLIOTEKE = e.NewValues["NAZIV_BIBLIOTEKE"] == null ? "" : e.NewValues["NAZIV_BIBLIOTEKE"].ToString(),
                    MATICNI_BROJ = e.NewValues["MATICNI_BROJ"] == null ? "" : e.NewValues["MATICNI_BROJ"].ToString(),
                    NAZIV_MJESTA = e.NewValues["NAZIV_MJESTA"] == null ? "" : e.NewValues["NAZIV_MJESTA"].ToString(),
                    POREZNI_BROJ = e.NewValues["POREZNI_BROJ"] == null ? "" : e.NewValues["POREZNI_BROJ"].ToString(),
                    TELEFON = e.NewValues["TELEFON"] == null ? "" : e.NewValues["TELEFON"].ToString(),
                    WEB = e.NewValues["WEB"] == null ? "" : e.NewValues["WEB"].ToString(),
                    ADRESA = e.NewValues["ADRESA"] == null ? "" : e.NewValues["ADRESA"].ToString(),
                    E_MAIL = e.NewValues["E_MAIL"] == null ? "" : e.NewValues["E_MAIL"].ToString(),
                    FAX = e.NewValues["FAX"] == null ? "" : e.NewValues["FAX"].ToString(),
                    active = Convert.ToBoolean(e.NewValues["active"]),
                    ID_KANTONA = Convert.ToInt32(e.NewValues["ID_KANTONA"]),
                    ID_GRUPE = Convert.ToInt32(e.NewValues["ID_GRUPE"])
                });

                this.gv_libraries.CancelEdit();
                RefreshGv_Libraries();
                e.Cancel = true;
            }

            protected void gv_libraries_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
            {
                // Only the key is set on the object passed to Delete; all other fields keep their
                // defaults.
                KorisniciMngr.Delete(new KORISNICI
                {
                    ID_BIBLIOTEKE = e.Keys["ID_BIBLIOTEKE"].ToString()
                });
                this.gv_libraries.CancelEdit();

                RefreshGv_Libraries();
                e.Cancel = true;
            }            
            #endregion

            #region Edit

            protected void gv_libraries_HtmlDataCellPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableDataCellEventArgs e)
            {
                // Puts the cell's text in a title attribute so the browser shows the full value as
                // a tooltip, for example for text cut off by the column width. A null cell gets an
                // empty title.
                e.Cell.Attributes.Add("title", e.CellValue == null ? "" : e.CellValue.ToString());
            }

            protected void gv_libraries_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewEditorEventArgs e)
            {
                // Editors of read-only columns lose their border, so in the edit form they read as
                // plain text.
                if (e.Column.ReadOnly)
                {
                    e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
                }
            }
            #endregion

            #region RegistrationInfo

            /// <summary>
            /// Runs for each expanded detail grid. The sender is that detail grid, and its master
            /// row key, the library's ID_BIBLIOTEKE, picks the registration records it shows.
            /// </summary>
            protected void GV_RegistrationInfo_OnPerformDataSelect(object sender, EventArgs e)
            {
                (sender as ASPxGridView).DataSource = RegistrationInfoMngr.GetAllByID((sender as ASPxGridView).GetMasterRowKeyValue().ToString());
            }

            #endregion

            #endregion

            #region Export
            protected void ppmExport_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
            {
                // The menu item name picks the format, and the exporter writes the file straight
                // into the response. Names other than Pdf, Xls and Rtf write nothing.
                if (e.Item.Name == "Pdf")
                    gridExport.WritePdfToResponse();
                if (e.Item.Name == "Xls")
                    gridExport.WriteXlsToResponse();
                if (e.Item.Name == "Rtf")
                    gridExport.WriteRtfToResponse();
            }
            #endregion
    }
}
