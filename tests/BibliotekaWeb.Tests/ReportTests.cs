/*
 * Opens ReportViewer.aspx through WebSession.Admin() for each named report and compares the
 * numbers it renders with counts queried from the tables. Figure finds the first HTML table row
 * holding the library name as a whole element text and parses that row's last cell as an integer.
 * Count runs a scalar query with the library id as @p0. Libraries 101 and 102 appear as Sarajevo
 * and Tuzla while Zenica must not appear, and one test posts a ten-day date range to check that
 * the circulation count drops.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BibliotekaWeb.Tests
{
    /// <summary>Reports of ReportViewer.aspx, compared with counts taken from the database.</summary>
    public class ReportTests
    {
        const string Sarajevo = "Narodna biblioteka Sarajevo", Tuzla = "Gradska biblioteka Tuzla", Zenica = "Biblioteka Gimnazije Zenica";

        static WebSession Open(string report)
        {
            var web = WebSession.Admin();
            web.Get("Administration/ReportViewer.aspx?ReportName=" + report);
            // Ending on another path means the request was redirected away, which fails the test.
            Assert.EndsWith("/Administration/ReportViewer.aspx", web.Url.AbsolutePath);
            return web;
        }

        /// <summary>The last cell of the report row naming the library.</summary>
        static int Figure(WebSession web, string library)
        {
            string html = WebUtility.HtmlDecode(web.Html);
            // First throws if no row holds >library<, so a missing library fails with an exception
            // rather than a zero.
            var row = Regex.Matches(html, "<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(m => m.Groups[1].Value).First(r => r.Contains(">" + library + "<"));
            var cells = Regex.Matches(row, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline).Cast<Match>().ToList();
            // Tags inside the last cell are stripped before parsing; a non-numeric cell makes
            // int.Parse throw.
            return int.Parse(Regex.Replace(cells.Last().Groups[1].Value, "<[^>]+>", "").Trim());
        }

        static int Count(string sql, string library)
        {
            return Convert.ToInt32(WebSession.Sql(sql, library));
        }

        [Fact]
        public void CirculationCountsTheLastYearsCheckoutsOfTheUsersLibraries()
        {
            var web = Open("CirculationCount");
            // Library 101 is read from the Sarajevo row and 102 from the Tuzla row; each must
            // equal that library's checkouts of the past year.
            foreach (var library in new[] { "101", "102" })
                Assert.Equal(Count("SELECT count(*) FROM POSUDBE WHERE ID_BIBLIOTEKE = @p0 AND DATUM_POSUDBE >= current_date - interval '1 year'", library),
                             Figure(web, library == "101" ? Sarajevo : Tuzla));
            Assert.DoesNotContain(Zenica, WebUtility.HtmlDecode(web.Html));
        }

        [Fact]
        public void ANarrowerDateRangeLowersTheCirculationCount()
        {
            var web = Open("CirculationCount");
            int yearSarajevo = Figure(web, Sarajevo);
            // Dates go as yyyy-MM-dd in dtOd and dtDo, from ten days back to today, posted through
            // the parameter popup's OK button.
            string from = DateTime.Today.AddDays(-10).ToString("yyyy-MM-dd"), to = DateTime.Today.ToString("yyyy-MM-dd");
            web.PostBack("ppcParameters$btnOK", "", "dtOd", from, "dtDo", to);
            int expected = Count("SELECT count(*) FROM POSUDBE WHERE ID_BIBLIOTEKE = @p0 AND DATUM_POSUDBE >= current_date - 10", "101");
            Assert.Equal(expected, Figure(web, Sarajevo));
            // Strictly lower needs at least one Sarajevo checkout older than ten days but within
            // the year.
            Assert.True(expected < yearSarajevo);
        }

        [Fact]
        public void LibraryMaterialCountsCatalogueRecords()
        {
            var web = Open("LibraryMaterialCount");
            Assert.Equal(Count("SELECT count(*) FROM KATALOSKI_LISTICI WHERE ID_BIBLIOTEKE = @p0", "101"), Figure(web, Sarajevo));
            Assert.Equal(Count("SELECT count(*) FROM KATALOSKI_LISTICI WHERE ID_BIBLIOTEKE = @p0", "102"), Figure(web, Tuzla));
        }

        [Fact]
        public void MembersCountCountsMembers()
        {
            var web = Open("MembersCount");
            Assert.Equal(Count("SELECT count(*) FROM CLANOVI WHERE ID_BIBLIOTEKE = @p0", "101"), Figure(web, Sarajevo));
            Assert.Equal(Count("SELECT count(*) FROM CLANOVI WHERE ID_BIBLIOTEKE = @p0", "102"), Figure(web, Tuzla));
        }

        [Fact]
        public void LibrariesListHoldsOnlyTheUsersLibraries()
        {
            string html = WebUtility.HtmlDecode(Open("LibrariesList").Html);
            Assert.Contains(Sarajevo, html);
            Assert.Contains("Ferhadija 12", html);
            Assert.Contains(Tuzla, html);
            Assert.DoesNotContain(Zenica, html);
            // Without a report name the page opens with no report.
            var web = WebSession.Admin();
            web.Get("Administration/ReportViewer.aspx");
            Assert.Equal(HttpStatusCode.OK, web.Response.StatusCode);
        }

        [Fact]
        public void TitlesListHoldsTheTitlesOfTheUsersLibraries()
        {
            // Decoding entities first lets titles with letters such as đ match.
            string html = WebUtility.HtmlDecode(Open("TitlesList").Html);
            Assert.Contains("Derviš i smrt", html);
            Assert.Contains("Tvrđava", html);
            // Only library 103 (not the admin's) holds this title.
            Assert.DoesNotContain("Pobuna materije", html);
        }
    }
}
