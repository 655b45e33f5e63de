/*
 * Tests the administration grid pages through an admin WebSession, reading grid rows straight from
 * the HTML and checking results in the database with WebSession.Sql. A row is found by the digits
 * after _R in its id together with the text in one of its cells. Command then takes that row's E:,
 * X: or D: postback argument, so a test edits, deletes or expands the row it means rather than a
 * fixed index. Tests insert rows with names of their own and remove them again. Exports are
 * checked by media type, attachment disposition and the text inside the file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace BibliotekaWeb.Tests
{
    /// <summary>Administration grids: edit forms, combo-box columns, the news edit form, row marks, export.</summary>
    public class AdminGridTests
    {
        /// <summary>Visible index of the grid row whose cells hold the text, or -1.</summary>
        static int Row(string html, string text)
        {
            // Group 1 is the digits after _R followed by a quote, and group 2 is the row's markup
            // up to its first </tr>. The text must fill a whole cell between > and <, after
            // entities are decoded. For example, id="x_R3">…<td>Mostar</td> gives 3 for "Mostar",
            // but not for "Most".
            foreach (Match m in Regex.Matches(html, "_R(\\d+)\"[^>]*>((?:(?!</tr>).)*)</tr>", RegexOptions.Singleline))
                if (WebUtility.HtmlDecode(m.Groups[2].Value).Contains(">" + text + "<")) return int.Parse(m.Groups[1].Value);
            return -1;
        }

        /// <summary>The HTML of the grid row whose cells hold the text, or "".</summary>
        static string RowHtml(string html, string text)
        {
            // When Row gives -1, the pattern looks for "_R-1", which no row id holds, so the
            // result is "".
            return Regex.Match(html, "<tr[^>]*_R" + Row(html, text) + "\".*?</tr>", RegexOptions.Singleline).Value;
        }

        /// <summary>The postback argument of a command link (E:, X:, D:) in the row whose cells hold the text.</summary>
        static string Command(string html, string command, string text)
        {
            // Decoding first turns quote entities into real quotes, so the argument can be taken
            // from between quotes, e.g. "X:…" for command X.
            return Regex.Match(WebUtility.HtmlDecode(RowHtml(html, text)), "\"(" + command + ":[^\"]*)\"").Groups[1].Value;
        }

        /// <summary>Value of the option of the select named ...$id whose text is the given text.</summary>
        static string Option(string html, string id, string text)
        {
            // The select's name must end in $ plus the editor id. The option's value is returned
            // when its text, without surrounding spaces, equals the given text.
            var select = Regex.Match(html, "<select[^>]*name=\"[^\"]*\\$" + id + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline);
            return Regex.Match(select.Groups[1].Value, "value=\"([^\"]*)\">\\s*" + Regex.Escape(text) + "\\s*<").Groups[1].Value;
        }

        static WebSession Open(string page)
        {
            var web = WebSession.Admin();
            web.Get("Administration/" + page + ".aspx");
            return web;
        }

        [Fact]
        public void CantonInsertUpdateDelete()
        {
            var web = Open("Cantons");
            web.PostBack("gv_cantons", "N");
            web.PostBack("gv_cantons", "U", "E2", "Kanton testni");
            // The name is unique to this test, so a count of 1 means exactly one row was inserted.
            Assert.Equal(1L, Convert.ToInt64(WebSession.Sql("select count(*) from KANTONI where NAZIV_KANTONA = 'Kanton testni'")));
            // E: opens the row's edit form, whose editor must then hold the saved name.
            web.PostBack("gv_cantons", Command(web.Html, "E", "Kanton testni"));
            Assert.Contains("value=\"Kanton testni\"", web.Html);
            web.PostBack("gv_cantons", "U", "E2", "Kanton izmijenjeni");
            Assert.True(Row(web.Html, "Kanton izmijenjeni") >= 0);
            web.PostBack("gv_cantons", Command(web.Html, "X", "Kanton izmijenjeni"));
            Assert.Equal(-1, Row(web.Html, "Kanton izmijenjeni"));
            // 'Kanton %ni' matches both "Kanton testni" and "Kanton izmijenjeni", so neither name
            // may be left.
            Assert.Equal(0L, Convert.ToInt64(WebSession.Sql("select count(*) from KANTONI where NAZIV_KANTONA like 'Kanton %ni'")));
        }

        [Fact]
        public void LibraryGroupAndCantonChosenByComboBox()
        {
            var web = Open("Libraries");
            web.PostBack("gv_libraries", "N");
            // Options are looked up by visible text so the test does not depend on the ids in the
            // seeded data. An empty value means no option with that text was found.
            string canton = Option(web.Html, "E11", "Tuzlanski kanton"), group = Option(web.Html, "E12", "Školske biblioteke");
            Assert.NotEqual("", canton);
            web.PostBack("gv_libraries", "U", "E2", "Biblioteka testna", "E5", "Mostar", "E11", canton, "E12", group, "E13", "1");
            var row = RowHtml(web.Html, "Biblioteka testna");
            Assert.Contains(">Tuzlanski kanton<", row);
            Assert.Contains(">Školske biblioteke<", WebUtility.HtmlDecode(row));
            // || joins the two ids in SQL, so the stored pair must equal the option values chosen,
            // e.g. "3/2".
            Assert.Equal(canton + "/" + group, WebSession.Sql("select ID_KANTONA || '/' || ID_GRUPE from KORISNICI where NAZIV_BIBLIOTEKE = 'Biblioteka testna'"));
            web.PostBack("gv_libraries", Command(web.Html, "X", "Biblioteka testna"));
            Assert.Equal(-1, Row(web.Html, "Biblioteka testna"));
        }

        [Fact]
        public void LibraryDetailRowShowsItsRegistrations()
        {
            var web = Open("Libraries");
            // D: expands the detail row of one library. Its registration shows, and another
            // library's does not.
            web.PostBack("gv_libraries", Command(web.Html, "D", "Gradska biblioteka Tuzla"));
            Assert.Contains(">GBT-PC01<", web.Html);
            Assert.DoesNotContain(">NBS-PC01<", web.Html);
        }

        [Fact]
        public void ErrorLogRowDeleted()
        {
            // The workstation name marks the inserted row, so the test finds and deletes only it.
            WebSession.Sql("insert into ERROR_LOG (ID_KORISNIKA, DATUM, RADNA_STANICA, MODUL, GRESKA) values ('101', now(), 'WS-BRISANJE', 'BIBLIOTEKA', 'x')");
            var web = Open("ErrorLog");
            web.PostBack("GV_ErrorLog", Command(web.Html, "X", "WS-BRISANJE"));
            Assert.Equal(-1, Row(web.Html, "WS-BRISANJE"));
            Assert.Equal(0L, Convert.ToInt64(WebSession.Sql("select count(*) from ERROR_LOG where RADNA_STANICA = 'WS-BRISANJE'")));
        }

        [Fact]
        public void DeleteTakesTheClickedRowAfterARowAboveItWasRemoved()
        {
            WebSession.Sql("delete from CONNECTION_INFO where RADNA_STANICA like 'RACE-%'; insert into CONNECTION_INFO (ID_KORISNIKA, DATUM_KONEKCIJE, RADNA_STANICA) values "
                + "('101', timestamp '2030-01-03', 'RACE-3'), ('101', timestamp '2030-01-02', 'RACE-2'), ('101', timestamp '2030-01-01', 'RACE-1')");
            var web = Open("LibraryActivityLog");
            // The grid's order is not assumed: the names are sorted by visible index, so shown[0]
            // is the top row.
            var shown = new[] { "RACE-1", "RACE-2", "RACE-3" }.OrderBy(r => Row(web.Html, r)).ToArray();
            // The top row is removed from the database while the page still shows it. Deleting
            // shown[1] by its own argument must then remove that row and not the one that moved
            // into its index, leaving only shown[2].
            WebSession.Sql("delete from CONNECTION_INFO where RADNA_STANICA = @p0", shown[0]);
            web.PostBack("gv_libraryactivitylog", Command(web.Html, "X", shown[1]));
            Assert.Equal(shown[2], WebSession.Sql("select string_agg(RADNA_STANICA, ',') from CONNECTION_INFO where RADNA_STANICA like 'RACE-%'"));
            // Cleans up so a later run starts from the same three rows.
            WebSession.Sql("delete from CONNECTION_INFO where RADNA_STANICA like 'RACE-%'");
        }

        [Fact]
        public void NewsInFourLanguagesShownOnHomePage()
        {
            var web = Open("News");
            web.PostBack("GV_News", "N");
            // One suffix per language; the empty suffix is the default language's set of fields.
            string[] suffixes = { "", "_HR", "_SR", "_EN" };
            var fields = new System.Collections.Generic.List<string> { "dtDatumVijesti", DateTime.Today.ToString("yyyy-MM-dd"), "cbActiveNews", "1" };
            foreach (string s in suffixes)
                fields.AddRange(new[] { "txtNaslovVijesti" + s, "Vijest testna" + s, "memoKratkiTekst" + s, "Kratko" + s, "htmlNewsEditor" + s, Uri.EscapeDataString("<p>Dugo" + s + "</p>") });
            web.PostBack("GV_News", "U", fields.ToArray());
            Assert.True(Row(web.Html, "Vijest testna") >= 0);
            // The SR column must hold the SR text, which shows the four language fields were not
            // crossed.
            Assert.Equal("<p>Dugo_SR</p>", WebSession.Sql("select DUGI_TEKST_VIJESTI_SR from VIJESTI where NASLOV_VIJESTI = 'Vijest testna'"));
            try
            {
                var site = new WebSession();
                // Matched by index to the suffixes: bs-Latn-BA to "", hr-HR to _HR, sr-Cyrl-CS to
                // _SR and en-US to _EN. The culture cookie selects the language shown.
                string[] cultures = { "bs-Latn-BA", "hr-HR", "sr-Cyrl-CS", "en-US" };
                for (int i = 0; i < 4; i++)
                {
                    site.Cookies.Add(new Uri(WebSession.Site), new Cookie("culture", cultures[i], "/"));
                    site.Get("Default.aspx");
                    // The trailing < makes the default title "Vijest testna" fail to match "Vijest
                    // testna_HR".
                    Assert.Contains("Vijest testna" + suffixes[i] + "<", site.Html);
                    Assert.Contains("Kratko" + suffixes[i], site.Html);
                }
            }
            finally
            {
                // Deleting in finally removes the news item even when a language check fails.
                web.PostBack("GV_News", Command(web.Html, "X", "Vijest testna"));
            }
            Assert.Equal(0L, Convert.ToInt64(WebSession.Sql("select count(*) from VIJESTI where NASLOV_VIJESTI = 'Vijest testna'")));
        }

        [Fact]
        public void RegistrationInfoMarksExpiredRowNE()
        {
            var web = Open("RegistrationInfo");
            // In the seeded data GBT-PC01 is an expired registration and GZE-PC01 a valid one.
            string expired = RowHtml(web.Html, "GBT-PC01");
            Assert.Contains(">NE<", expired);
            Assert.Matches("color:Red;font-weight:bold", expired);
            string valid = RowHtml(web.Html, "GZE-PC01");
            Assert.Contains(">DA<", valid);
        }

        static byte[] Export(string page, string kind, string type)
        {
            var web = Open(page);
            web.PostBack("ppmExport", kind);
            Assert.Equal(type, web.Response.Content.Headers.ContentType.MediaType);
            Assert.Contains("attachment", web.Response.Content.Headers.ContentDisposition.ToString());
            return web.Response.Content.ReadAsByteArrayAsync().Result;
        }

        /// <summary>The text of the page's PDF export, as pdftotext reads it.</summary>
        static string PdfExport(string page)
        {
            string pdf = Path.GetTempFileName();
            File.WriteAllBytes(pdf, Export(page, "Pdf", "application/pdf"));
            // pdftotext must be on the PATH. Giving "-" as the output file writes the text to
            // standard output.
            var p = Process.Start(new ProcessStartInfo("pdftotext", pdf + " -") { RedirectStandardOutput = true, UseShellExecute = false, StandardOutputEncoding = Encoding.UTF8 });
            // Standard output is read to the end before waiting, so a full pipe cannot block the
            // process.
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            File.Delete(pdf);
            return text;
        }

        [Fact]
        public void ExportsCarrySeededValues()
        {
            string text = PdfExport("Cantons");
            Assert.Contains("Tuzlanski kanton", text);
            Assert.Contains("Zeničko-dobojski kanton", text);
            Assert.Contains("Šifra", text);
            // Every value of a long row, as the grid shows it.
            string html = Open("RegistrationInfo").Html, registrations = PdfExport("RegistrationInfo");
            // Only cells holding plain text are taken; cells with nested tags are skipped by
            // [^<]+.
            var cells = Regex.Matches(RowHtml(html, "GBT-PC01"), "<td[^>]*>([^<]+)</td>");
            Assert.True(cells.Count > 10);
            foreach (Match cell in cells) Assert.Contains(WebUtility.HtmlDecode(cell.Groups[1].Value), registrations);
            // GBT-PC01 is ASCII, so it has the same bytes in Windows-1252 as in the file.
            Assert.Contains("GBT-PC01", Encoding.GetEncoding(1252).GetString(Export("RegistrationInfo", "Xls", "application/vnd.ms-excel")));
            Assert.Contains("Narodna biblioteka Sarajevo", Encoding.ASCII.GetString(Export("Libraries", "Rtf", "application/rtf")));
        }
    }
}
