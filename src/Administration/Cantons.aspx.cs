/*
 * Lets administrators list, add, edit and delete cantons in a grid, with a detail grid of
 * registration info and an export menu. The grid is rebound from CantonMngr in Page_Init on every
 * request, so it has data before its row events run on postback. Each edit handler writes through
 * CantonMngr, closes the editor, rebinds, and cancels the grid event so the grid does not apply
 * the change itself.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DevExpress.Web.ASPxGridView;
using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb.Administration
{
    public partial class Cantons : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterUtilsScript(Page);
          
        }
     

        protected void Page_Init(object sender, EventArgs e)
        {
            Refreshgv_cantons();
        }

        void Refreshgv_cantons()
        {
            gv_cantons.DataSource = CantonMngr.GetAll();
            gv_cantons.DataBind();
        }

        protected void gv_cantons_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
         
           // A blank name arrives as null in NewValues and is stored as an empty string instead of
           // throwing.
           CantonMngr.Insert(new KANTONI() { NAZIV_KANTONA = e.NewValues["NAZIV_KANTONA"] == null ? "" : e.NewValues["NAZIV_KANTONA"].ToString() });
            gv_cantons.CancelEdit();
            Refreshgv_cantons();
            // Cancel stops the grid from running its own insert after the manager has already
            // saved the row.
            e.Cancel = true;
        }

        protected void gv_cantons_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            // The grid's first key field is the canton ID; a non-numeric key would make
            // Convert.ToInt32 throw.
            CantonMngr.Update(new KANTONI() { ID_KANTONA = Convert.ToInt32(e.Keys[0]), NAZIV_KANTONA = e.NewValues["NAZIV_KANTONA"] == null ? "" : e.NewValues["NAZIV_KANTONA"].ToString() });
            gv_cantons.CancelEdit();
            Refreshgv_cantons();
            e.Cancel = true;
        }

        protected void gv_cantons_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            CantonMngr.Delete(new KANTONI() { ID_KANTONA = Convert.ToInt32(e.Keys[0]) });
            gv_cantons.CancelEdit();
            Refreshgv_cantons();
            e.Cancel = true;
        }

        protected void gv_cantons_HtmlDataCellPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableDataCellEventArgs e)
        {
            // Shows the full cell value as a hover tooltip; a null value gives an empty title.
            e.Cell.Attributes.Add("title", e.CellValue == null ? "" : e.CellValue.ToString());
        }

      

          protected void gv_cantons_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewEditorEventArgs e)
          {
              if (e.Column.ReadOnly)
              {
                  e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
              }
          }

          /// <summary>
          /// Fills a detail grid with the records of its master row, passing the master key as a
          /// string.
          /// </summary>
          protected void GV_RegistrationInfo_OnPerformDataSelect(object sender, EventArgs e)
          {
              (sender as ASPxGridView).DataSource = RegistrationInfoMngr.GetAllByID((sender as ASPxGridView).GetMasterRowKeyValue().ToString());
          }
          protected void ppmExport_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
          {
              // The clicked item's name picks the format; any other name writes nothing.
              if (e.Item.Name == "Pdf") gridExport.WritePdfToResponse();
              if (e.Item.Name == "Xls") gridExport.WriteXlsToResponse();
              if (e.Item.Name == "Rtf") gridExport.WriteRtfToResponse();
          }
    }
}
