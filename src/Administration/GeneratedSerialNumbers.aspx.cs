/*
 * Shows generated serial records in a grid where the one row handler deletes records. Page_Init
 * rebinds from SerialMngr on each request so the grid has data before its postback events run.
 * Deletion passes the row's first key as an integer id, then closes editing, rebinds and cancels
 * the event so the grid does not attempt its own delete.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;
namespace BibliotekaWeb.Administration
{
    public partial class GeneratedSerialNumbers : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterUtilsScript(Page);
        }


        protected void Page_Init(object sender, EventArgs e)
        {
            Refreshgv_serials();
        }

        void Refreshgv_serials()
        {
            gv_serials.DataSource = SerialMngr.GetAll();
            gv_serials.DataBind();
        }

        protected void gv_serials_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
          SerialMngr.Delete(new generated_serials() { id = Convert.ToInt32(e.Keys[0]) });
            gv_serials.CancelEdit();
            Refreshgv_serials();
            e.Cancel = true;
        }

          protected void gv_serials_HtmlDataCellPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableDataCellEventArgs e)
        {
            // Adds the full cell text as a tooltip, with an empty title for null.
            e.Cell.Attributes.Add("title", e.CellValue == null ? "" : e.CellValue.ToString());
        }

      

          protected void gv_serials_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewEditorEventArgs e)
          {
              if (e.Column.ReadOnly)
              {
                  e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
              }
          }

          protected void ppmExport_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
          {
              // The exporter writes the file for the chosen menu item straight to the HTTP
              // response.
              if (e.Item.Name == "Pdf") gridExport.WritePdfToResponse();
              if (e.Item.Name == "Xls") gridExport.WriteXlsToResponse();
              if (e.Item.Name == "Rtf") gridExport.WriteRtfToResponse();
          }
    }
}
