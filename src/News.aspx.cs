/*
 * Lists news in a grid and picks the language of the title and text columns from the current
 * thread culture. It does this by replacing the quoted placeholders 'RR' and 'AA' in the SQL
 * select. A news_id in the query string focuses that item and turns the grid to its page. Two
 * helper methods return the title and full-text column names for the same cultures. Any other
 * culture gets the unsuffixed columns.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Threading;

namespace BibliotekaWeb
{
    public partial class News : BasePagePublic
    {
       
        protected void Page_Load(object sender, EventArgs e)
        {
             if ((Request.QueryString["news_id"]) != null)
            {
                gv_news.FocusedRowIndex = gv_news.FindVisibleIndexByKeyValue(Request.QueryString["news_id"]);
                // Zero-based page of the focused row: visible index 23 with page size 10 gives
                // page 2.
                gv_news.PageIndex = gv_news.FocusedRowIndex / gv_news.SettingsPager.PageSize;
            }

               // Replacing the quoted literals turns them into column references. For any culture
               // not listed, the command keeps the literals, so the grid receives constant
               // strings.
               if (Thread.CurrentThread.CurrentCulture.Name == "hr-HR")
            {

                SqlDataSource1.SelectCommand = SqlDataSource1.SelectCommand.Replace("'RR'", "NASLOV_VIJESTI_HR");
                SqlDataSource1.SelectCommand = SqlDataSource1.SelectCommand.Replace("'AA'", "DUGI_TEKST_VIJESTI_HR");

            }
            else if (Thread.CurrentThread.CurrentCulture.Name == "sr-Cyrl-CS")
            {
                SqlDataSource1.SelectCommand = SqlDataSource1.SelectCommand.Replace("'RR'", "NASLOV_VIJESTI_SR");
                SqlDataSource1.SelectCommand = SqlDataSource1.SelectCommand.Replace("'AA'", "DUGI_TEKST_VIJESTI_SR");
            }
            else if (Thread.CurrentThread.CurrentCulture.Name == "en-US")
            {
                SqlDataSource1.SelectCommand = SqlDataSource1.SelectCommand.Replace("'RR'", "NASLOV_VIJESTI_EN");
                SqlDataSource1.SelectCommand = SqlDataSource1.SelectCommand.Replace("'AA'", "DUGI_TEKST_VIJESTI_EN");
            }
            else if (Thread.CurrentThread.CurrentCulture.Name == "bs-Latn-BA")
            {
                SqlDataSource1.SelectCommand = SqlDataSource1.SelectCommand.Replace("'RR'", "NASLOV_VIJESTI");
                SqlDataSource1.SelectCommand = SqlDataSource1.SelectCommand.Replace("'AA'", "DUGI_TEKST_VIJESTI");
            }
            
            

            // Binding runs after the rewrite so the grid loads the localized columns.
            gv_news.DataBind();
        }


        /// <summary>
        /// These are full-text column names, not the DUGI_TEKST columns used in the select.
        /// bs-Latn-BA and any unmatched culture both give TEKST_VIJESTI.
        /// </summary>
        public string GetDugiTekstVijesti()
        {
            if (Thread.CurrentThread.CurrentCulture.Name == "hr-HR")
            {

                return "TEKST_VIJESTI_HR";

            }
            else if (Thread.CurrentThread.CurrentCulture.Name == "sr-Cyrl-CS")
            {
                return "TEKST_VIJESTI_SR";
            }
            else if (Thread.CurrentThread.CurrentCulture.Name == "en-US")
            {
                return "TEKST_VIJESTI_EN";
            }
            else if (Thread.CurrentThread.CurrentCulture.Name == "bs-Latn-BA")
            {
                return "TEKST_VIJESTI";
            }
            return "TEKST_VIJESTI";
        }


        /// <summary>
        /// Title column names for the same cultures; bs-Latn-BA and any unmatched culture both give
        /// NASLOV_VIJESTI.
        /// </summary>
        public string GetNaslovVijesti()
        {
            if (Thread.CurrentThread.CurrentCulture.Name == "hr-HR")
            {

                return "NASLOV_VIJESTI_HR";

            }
            else if
                (Thread.CurrentThread.CurrentCulture.Name == "sr-Cyrl-CS")
            {

                return "NASLOV_VIJESTI_SR";

            }
            else if (Thread.CurrentThread.CurrentCulture.Name == "en-US")
            {

                return "NASLOV_VIJESTI_EN";

            }
            else if (Thread.CurrentThread.CurrentCulture.Name == "bs-Latn-BA")
            {

                return "NASLOV_VIJESTI";

            }
            return "NASLOV_VIJESTI";
        }

    }
}
