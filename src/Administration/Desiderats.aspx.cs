/*
 * Shows the logged-in user's desiderata rows in a DevExpress grid fed by a LINQ server-mode
 * source. New and deleted rows go through DesideratMngr rather than the data source. Page_Load
 * points the grid at LinqServerModeDataSource1, and that source's Selecting handler builds the
 * query from BazaDB, filtered by Session["uid"]. After each insert or delete, the handler closes
 * the editor, rebinds the grid and cancels the grid's own operation. Other handlers add cell
 * tooltips, hide the borders of read-only editors and export the grid.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DevExpress.Web.Data;
using DevExpress.Data.Linq;
using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;


namespace BibliotekaWeb.Administration
{
    public partial class Desiderats : BasePage
    {
        /// <summary>
        /// A page object lives for a single request, so each request gets its own context, which
        /// serves the Selecting query.
        /// </summary>
        BibliotekaWeb.DAL.BibliotekaModelContainer BazaDB = new BibliotekaWeb.DAL.BibliotekaModelContainer();
        protected void Page_Load(object sender, EventArgs e)
        {
            DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterUtilsScript(this.Page);
            gv_desiderats.DataSourceID = "LinqServerModeDataSource1";
        }

        protected void Page_Init(object sender, EventArgs e)
        {
        }
        
        protected void gv_desiderats_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
            // A null grid value becomes an empty string, so no string field reaches the manager as
            // null. OBRADJEN goes through Convert.ToBoolean, which maps null to false. DATUM_UNOSA
            // takes the server's current time.
            DesideratMngr.Insert(new DEZIDERATI
            {
                AUTOR = e.NewValues["AUTOR"] == null ? "" : e.NewValues["AUTOR"].ToString(),
                CLAN = e.NewValues["CLAN"] == null ? "" : e.NewValues["CLAN"].ToString(),
                DATUM_UNOSA = DateTime.Now,
                GODINA_IZDAVANJA = e.NewValues["GODINA_IZDAVANJA"] == null ? "" : e.NewValues["GODINA_IZDAVANJA"].ToString(),
                ID_BIBLIOTEKE = e.NewValues["ID_BIBLIOTEKE"] == null ? "" : e.NewValues["ID_BIBLIOTEKE"].ToString(),
                ID_CLANA = e.NewValues["ID_CLANA"] == null ? "" : e.NewValues["ID_CLANA"].ToString(),
                ID_DEZIDERATA = e.NewValues["ID_DEZIDERATA"] == null ? "" : e.NewValues["ID_DEZIDERATA"].ToString(),
                ID_OPERATERA = e.NewValues["ID_OPERATERA"] == null ? "" : e.NewValues["ID_OPERATERA"].ToString(),
                ISBN = e.NewValues["ISBN"] == null ? "" : e.NewValues["ISBN"].ToString(),
                IZDAVAC = e.NewValues["IZDAVAC"] == null ? "" : e.NewValues["IZDAVAC"].ToString(),
                MJESTO_IZDAVANJA = e.NewValues["MJESTO_IZDAVANJA"] == null ? "" : e.NewValues["MJESTO_IZDAVANJA"].ToString(),
                NAPOMENA = e.NewValues["NAPOMENA"] == null ? "" : e.NewValues["NAPOMENA"].ToString(),
                NASLOV = e.NewValues["NASLOV"] == null ? "" : e.NewValues["NASLOV"].ToString(),
                OBRADJEN = Convert.ToBoolean(e.NewValues["OBRADJEN"]),
                OPERATER = ""
            });
            
            gv_desiderats.CancelEdit();
            gv_desiderats.DataBind();
            // The row is already stored, so cancelling stops the grid from running its own insert
            // as well; CancelEdit closes the edit form and DataBind reloads the rows.
            e.Cancel = true;
        }

        protected void gv_desiderats_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
        }

        protected void gv_desiderats_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
        {
            // Only the key is filled in; a missing ID key converts to 0.
            DesideratMngr.Delete(new DEZIDERATI
            {
                ID = Convert.ToInt32(e.Keys["ID"])
            });

            gv_desiderats.CancelEdit();
            gv_desiderats.DataBind();
            e.Cancel = true;
        }
        protected void gv_desiderats_HtmlDataCellPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableDataCellEventArgs e)
        {
            // Each cell's full value becomes its hover title, and a null value gives an empty
            // title.
            e.Cell.Attributes.Add("title", e.CellValue == null ? "" : e.CellValue.ToString());
        }
        protected void gv_desiderats_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewEditorEventArgs e)
        {
            // Read-only columns show their editors without a border, so they read as plain values.
            if (e.Column.ReadOnly)
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
        }

        protected void LinqServerModeDataSource1_Selecting(object sender, LinqServerModeDataSourceSelectEventArgs e)
        {
            // RowKey is the property the server-mode source uses to identify rows for focusing and
            // deleting.
            e.KeyExpression = "RowKey";
            // With no uid in session, Convert.ToInt32 returns 0, so the filter matches USER_ID 0.
            var userID = Convert.ToInt32(Session["uid"]);
            // The result stays an IQueryable, so server mode can apply paging and sorting in the
            // database.
            var query = BazaDB.vwDesiderats.Where(q => q.USER_ID == userID);
            e.QueryableSource = query;
        }

        protected void ppmExport_ItemClick(object source, DevExpress.Web.ASPxMenu.MenuItemEventArgs e)
        {
            // Names are compared exactly; an item with any other name writes nothing.
            if (e.Item.Name == "Pdf") gridExport.WritePdfToResponse();
            if (e.Item.Name == "Xls") gridExport.WriteXlsToResponse();
            if (e.Item.Name == "Rtf") gridExport.WriteRtfToResponse();
        }
    }
}
