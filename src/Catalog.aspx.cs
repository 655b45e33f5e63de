/*
 * Public catalogue search over the vwSearches view. The first tab searches catalogue card text,
 * the second uses a filter builder, and a grid of active libraries narrows the results by library
 * id. The result grid reads through a server-mode LINQ source. A custom callback from the client
 * composes its FilterExpression from the search input and the library selection, and it uses a
 * library count stored in session on first load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;

using DevExpress.Web.ASPxClasses;

namespace BibliotekaWeb
{
    public partial class Catalog : BasePagePublic
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            ASPxWebControl.RegisterUtilsScript(Page);

            // The current time in the query string changes the script URL on every request, so
            // browsers fetch it again instead of reusing a cached copy.
            this.Page.ClientScript.RegisterClientScriptInclude("Catalog", this.Page.ResolveUrl("~/Scripts/Catalog.js?" + DateTime.Now));

            GV_Catalog.DataSourceID = "LinqServerModeDataSource1";
            if (!IsPostBack)
            {
                gv_searchlibraries.DataSource = KorisniciMngr.GetAllActive();
                gv_searchlibraries.DataBind();
                // The cast needs GetAllActive to return a List of spKorisniciGetAllActive_Result.
                // The stored count is compared in GV_Catalog_CustomCallback.
                Session.Add("searchlibrariescount", ((List<spKorisniciGetAllActive_Result>)gv_searchlibraries.DataSource).Count);
            }

        }

        protected void LinqServerModeDataSource1_Selecting(object sender, DevExpress.Data.Linq.LinqServerModeDataSourceSelectEventArgs e)
        {

            e.KeyExpression = "RowKey";

            IQueryable<vwSearch> query;

            // && binds tighter than ||. Tabs 0 and 3 need non-blank text and tabs 1 and 3 need a
            // valid filter, so tab 3 needs both. Failing either check binds a query limited to one
            // fixed NASLOV value instead of the whole view.
            if ((pcSearch.ActiveTabIndex == 0 || pcSearch.ActiveTabIndex == 3) && txtSearchItem.Text.Trim() == "" ||
                (pcSearch.ActiveTabIndex == 1 || pcSearch.ActiveTabIndex == 3) && !FilterControl.IsFilterExpressionValid())
            {
                query =
                    from q in new BibliotekaWeb.DAL.BibliotekaModelContainer().vwSearches
                    where q.NASLOV == "sdfsdfdfdsfwerwefsddfsdfW"
                        select q;
                e.QueryableSource = query;
                return;
            }
            else
            {
                query =
                    from q in new BibliotekaWeb.DAL.BibliotekaModelContainer().vwSearches
                    select q;
                e.QueryableSource = query;
            }

        }

        protected void GV_Catalog_CustomCallback(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewCustomCallbackEventArgs e)
        {
            string lids = "''";
            bool allSelected = false;


            // When the selected count equals the stored count, say 5 of 5, the list stays '' and
            // the clause 'TRUE' = 'TRUE' added below makes the library condition true for every
            // row.
            if (gv_searchlibraries.GetSelectedFieldValues("ID_BIBLIOTEKE").Count == Convert.ToInt32(Session["searchlibrariescount"]))
                allSelected = true;

            if (!allSelected)
            {
                // Builds a quoted, comma-separated list, so selected ids 3 and 7 give '3','7'.
                for (int i = 0; i < gv_searchlibraries.GetSelectedFieldValues("ID_BIBLIOTEKE").Count; i++)
                {
                    if (lids == "''")
                    {
                        lids = "'";
                        lids += gv_searchlibraries.GetSelectedFieldValues("ID_BIBLIOTEKE")[i].ToString() + "'";
                    }
                    else
                        lids += ",'" + gv_searchlibraries.GetSelectedFieldValues("ID_BIBLIOTEKE")[i].ToString() + "'";
                }
            }

            if (e.Parameters != "")
            {
                if (e.Parameters.Split(';')[0] == "hlAutor")
                {
                    // Parameters arrive as kind;text. Text containing a comma is read as last,
                    // first and reversed, so "Last, First" searches AUTORI for "First Last".
                    // Single quotes are doubled in every case.
                    if (!e.Parameters.Split(';')[1].Trim().Contains(","))
                        GV_Catalog.FilterExpression = "AUTORI like '%" + e.Parameters.Split(';')[1].Replace("'", "''") + "%'  " + " AND ( ID_BIBLIOTEKE in (" + lids + ") OR 'TRUE' = '" + allSelected.ToString().ToUpper() + "')";
                    else
                        GV_Catalog.FilterExpression = "AUTORI like '%" + e.Parameters.Split(';')[1].Split(',')[1].Trim().Replace("'", "''") + " " + e.Parameters.Split(';')[1].Split(',')[0].Trim().Replace("'", "''") + "%'  " + " AND ( ID_BIBLIOTEKE in (" + lids + ") OR 'TRUE' = '" + allSelected.ToString().ToUpper() + "')";
                }

                if (e.Parameters.Split(';')[0] == "hlNaslov")
                    GV_Catalog.FilterExpression = "NASLOVI like '%" + e.Parameters.Split(';')[1].Replace("'", "''") + "%'  " + " AND ( ID_BIBLIOTEKE in (" + lids + ") OR 'TRUE' = '" + allSelected.ToString().ToUpper() + "')";
            }
            else
                if (e.Parameters == "")
                {
                    // With empty parameters only tabs 0 and 1 set an expression; on other tabs the
                    // grid keeps the filter it already had.
                    if (pcSearch.ActiveTabIndex == 0)
                        GV_Catalog.FilterExpression = "KATALOSKI_LISTIC like '%" + txtSearchItem.Text.Trim().Replace("'", "''") + "%' " + " AND ( ID_BIBLIOTEKE in (" + lids + ") OR 'TRUE' = '" + allSelected.ToString().ToUpper() + "')";
                    else if (pcSearch.ActiveTabIndex == 1)
                        GV_Catalog.FilterExpression = "(" + FilterControl.FilterExpression + ")  " + " AND ( ID_BIBLIOTEKE in (" + lids + ") OR 'TRUE' = '" + allSelected.ToString().ToUpper() + "')";
                }
        }

        protected void gv_searchlibraries_BeforePerformDataSelect(object sender, EventArgs e)
        {

            // Supplies the list again before each data selection, since a DataSource assigned in
            // code is not kept across postbacks and callbacks.
            gv_searchlibraries.DataSource = KorisniciMngr.GetAllActive();
        }


    }
}
