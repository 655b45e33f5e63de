/*
 * Checks each activity-analysis page against the database: its grid and its chart must list the
 * same argument=count pairs that a query on the page's view returns for the signed-in user. Grid
 * and Chart pull those pairs out of the HTML. Sorted puts both sides in one ordinal order, so the
 * order on the page does not matter, and the expected side is built with string_agg. A second test
 * checks the Test page's chart against checkouts counted per library.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BibliotekaWeb.Tests
{
    /// <summary>Activity analyses (grid and chart per user) and the Test chart page.</summary>
    public class AnalysisTests
    {
        /// <summary>"argument=value" pairs, sorted.</summary>
        static string Sorted(string pairs)
        {
            // Splits on ';', orders the items ordinally and joins them again, so "b=2;a=1" becomes
            // "a=1;b=2".
            return string.Join(";", pairs.Split(';').OrderBy(s => s, StringComparer.Ordinal));
        }

        static string Chart(string html)
        {
            // Each chart point is read as the <title> text followed by the first rect and text
            // element after it, giving title=text. The HTML is decoded first so that entities
            // compare equal to the database values.
            return Sorted(string.Join(";", Regex.Matches(WebUtility.HtmlDecode(html), "<title>(.*?)</title>.*?<rect[^>]*/><text[^>]*>(.*?)</text>")
                .Cast<Match>().Select(m => m.Groups[1].Value + "=" + m.Groups[2].Value)));
        }

        /// <summary>The argument cell (at column) and the last cell of each grid row.</summary>
        static string Grid(string html, int column)
        {
            // Takes every row whose tag mentions dxgvDataRow and splits it into td cells, each
            // decoded and trimmed. It pairs the cell at column with the last cell, so with column
            // 1 and cells [x, Ana, 3] the pair is Ana=3.
            return Sorted(string.Join(";", Regex.Matches(html, "<tr[^>]*dxgvDataRow[^>]*>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(r => Regex.Matches(r.Groups[1].Value, "<td[^>]*>(.*?)</td>").Cast<Match>().Select(c => WebUtility.HtmlDecode(c.Groups[1].Value).Trim()).ToArray())
                .Select(c => c[column] + "=" + c[c.Length - 1])));
        }

        [Theory]
        [InlineData("AnalysisActivityByAuthor", "vwAnalysisActivityByAuthors", "AUTORI", 0)]
        [InlineData("AnalysisActivityByTitle", "vwAnalysisActivityByTitles", "NASLOV", 0)]
        [InlineData("AnalysisActivityByMemberGroup", "vwAnalysisActivityByMemberGroups", "GRUPA_CLANOVA", 0)]
        [InlineData("AnalysisActivityByMember", "vwAnalysisActivityByMembers", "CLAN", 1)]
        public void AnalysisListsTheUsersCountsInGridAndChart(string page, string view, string argument, int column)
        {
            // Each user gets its own session, opened with the name as both arguments, and the
            // expected rows are filtered to that username.
            foreach (var user in new[] { "admin", "korisnik" })
            {
                var web = WebSession.Admin(user, user);
                web.Get("Administration/" + page + ".aspx");
                // rows joins the view to "user" by user id and keeps the rows of the username
                // bound to @p0. It aliases the argument column as a and BROJ_POSUDBI as n.
                string rows = "select " + argument + " a, BROJ_POSUDBI n from " + view + " v join \"user\" u on u.user_id = v.USER_ID where u.username = @p0";
                Assert.Equal(Sorted((string)WebSession.Sql("select string_agg(a || '=' || n, ';') from (" + rows + ") t", user)), Grid(web.Html, column));
                // The chart has one point per argument, so the expected side sums n over rows that
                // share an argument: grid rows X=2 and X=3 become chart point X=5.
                Assert.Equal(Sorted((string)WebSession.Sql("select string_agg(a || '=' || n, ';') from (select a, sum(n) n from (" + rows + ") t group by a) s", user)), Chart(web.Html));
            }
        }

        [Fact]
        public void TestPageChartShowsTheCheckoutsPerLibrary()
        {
            var web = new WebSession();
            web.Get("Administration/Test.aspx");
            // The page is opened without signing in. The expected side counts POSUDBE rows joined
            // to KORISNICI on library id, grouped by NAZIV_BIBLIOTEKE.
            Assert.Equal(Sorted((string)WebSession.Sql("select string_agg(NAZIV_BIBLIOTEKE || '=' || n, ';') from (select b.NAZIV_BIBLIOTEKE, count(*) n " +
                "from POSUDBE p join KORISNICI b on b.ID_BIBLIOTEKE = p.ID_BIBLIOTEKE group by b.NAZIV_BIBLIOTEKE) t")), Chart(web.Html));
        }
    }
}
