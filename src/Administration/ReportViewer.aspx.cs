/*
 * Shows one of five reports, chosen by the ReportName query string, in a DevExpress viewer with a
 * toolbar. On every request the report object is built anew from the name kept in hidden field hf
 * and the session user id "uid". CirculationCount also takes a date range from dtOd and dtDo. The
 * generated document is cached in session under "reportdata" plus the report name, and the first
 * request clears that entry so a fresh visit renders anew.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DevExpress.XtraReports.Web;
using System.IO;
using BibliotekaWeb.Reports;
using BibliotekaWeb.BLL;
//Used For More Localization
using Resources;
namespace BibliotekaWeb.Administration
{
    public partial class ReportViewer : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Linking the toolbar to the viewer on each request lets its buttons act on
            // ReportViewer1.
            ReportToolbar1.ReportViewer = ReportViewer1;
            // A missing ReportName becomes "", which matches no branch below, so no report is
            // assigned.
            hf["report"] = this.Request.QueryString["ReportName"] ?? "";

            //provjerava da li je prvi puta otvoren report
            if (!Page.IsPostBack)
            {
                // Clears any document cached from an earlier render of this report so the first
                // render is not restored from the session.
                Page.Session["reportdata" + hf["report"]] = null;

                // hf["report"] is the query string value; without ReportName it is empty and no
                // report is chosen.
                if (hf["report"].ToString() == "CirculationCount")
                {
                    //pocetni intervali od 1 godine
                    dtOd.Date = System.DateTime.Now.AddYears(-1);
                    dtDo.Date = System.DateTime.Now;
                    // The report is built from the dates just placed in the editors, so the
                    // parameter controls show the same range the report uses. A missing "uid"
                    // converts to 0.
                    CirculationCount xtrRprt = new CirculationCount(dtOd.Date, dtDo.Date, Convert.ToInt32(Session["uid"]));
                    ReportViewer1.Report = xtrRprt;
                }
                else if (hf["report"].ToString() == "LibraryMaterialCount")
                {
                    //briše search tool ikonicu
                    ReportToolbar1.Items.RemoveAt(17);
                    // Built from the session user id alone; a missing "uid" converts to 0.
                    LibraryMaterialCount xtrRprt = new LibraryMaterialCount(Convert.ToInt32(Session["uid"]));
                    ReportViewer1.Report = xtrRprt;
                }
                else if (hf["report"].ToString() == "MembersCount")
                {
                    //briše search tool ikonicu
                    ReportToolbar1.Items.RemoveAt(17);
                    MembersCount xtrRprt = new MembersCount(Convert.ToInt32(Session["uid"]));
                    ReportViewer1.Report = xtrRprt;
                }
                else if (hf["report"].ToString() == "LibrariesList")
                {
                    //briše search tool ikonicu
                    ReportToolbar1.Items.RemoveAt(17);
                    LibrariesList xtrRprt = new LibrariesList(Convert.ToInt32(Session["uid"]));
                    ReportViewer1.Report = xtrRprt;
                }
                else if (hf["report"].ToString() == "TitlesList")
                {
                    //briše search tool ikonicu
                    ReportToolbar1.Items.RemoveAt(17);
                    TitlesList xtrRprt = new TitlesList(Convert.ToInt32(Session["uid"]));
                    ReportViewer1.Report = xtrRprt;
                }
            }
            else
            {
                // Postbacks rebuild the same report object. CirculationCount now takes whatever
                // range is in dtOd and dtDo, and the toolbar items removed on the first request
                // are not removed again here.
                if (hf["report"].ToString() == "CirculationCount")
                {
                    CirculationCount xtrRprt = new CirculationCount(dtOd.Date, dtDo.Date, Convert.ToInt32(Session["uid"]));
                    ReportViewer1.Report = xtrRprt;
                }
                else if (hf["report"].ToString() == "LibraryMaterialCount")
                {
                    LibraryMaterialCount xtrRprt = new LibraryMaterialCount(Convert.ToInt32(Session["uid"]));
                    ReportViewer1.Report = xtrRprt;
                }
                else if (hf["report"].ToString() == "MembersCount")
                {
                    MembersCount xtrRprt = new MembersCount(Convert.ToInt32(Session["uid"]));
                    ReportViewer1.Report = xtrRprt;
                }
                else if (hf["report"].ToString() == "LibrariesList")
                {
                    LibrariesList xtrRprt = new LibrariesList(Convert.ToInt32(Session["uid"]));
                    ReportViewer1.Report = xtrRprt;
                }
                else if (hf["report"].ToString() == "TitlesList")
                {
                    TitlesList xtrRprt = new TitlesList(Convert.ToInt32(Session["uid"]));
                    ReportViewer1.Report = xtrRprt;
                }
            }

            // Binding runs on every request, including when the name matched nothing and no report
            // was assigned.
            ReportViewer1.DataBind();
        }

        /// <summary>
        /// Keeps the generated document in the session, under the report's name, so paging and
        /// export callbacks do not rebuild it.
        /// </summary>
        protected void ReportViewer1_CacheReportDocument(object sender, CacheReportDocumentEventArgs e)
        {
            // Because the key includes the report name, each report keeps its own cached document
            // within a session.
            Page.Session["reportdata" + hf["report"]] = e.SaveDocumentToMemoryStream();
        }

        protected void ReportViewer1_RestoreReportDocumentFromCache(object sender, RestoreReportDocumentFromCacheEventArgs e)
        {
            // The "as Stream" cast yields null when nothing is cached, as right after the
            // first-request clear, and then no document is restored.
            Stream stream = Page.Session["reportdata" + hf["report"]] as Stream;
            if (stream != null) e.RestoreDocumentFromStream(stream);
        }
    }
}
