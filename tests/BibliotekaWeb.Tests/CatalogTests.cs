/*
 * Drives Catalog.aspx through the GV_Catalog callback and reads the result grid back as "library /
 * title / authors" strings. Search opens a fresh page and posts one callback with the search text
 * and the library selection. Rows cuts the HTML from the grid's GV_Catalog_S marker onward and
 * takes the first three cells of each data row, with tags stripped. The tests cover a simple
 * search, narrowing by library, the author and title links, the advanced filter including a
 * top-level OR, and an empty search.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace BibliotekaWeb.Tests
{
    /// <summary>Catalogue search: simple search, chosen libraries, author links, empty search.</summary>
    public class CatalogTests
    {
        // What the page's script selects on the first load: every library (= search everywhere).
        const string AllLibraries = "-1|101,102,103";

        /// <summary>Searches on a fresh page: GV_Catalog's custom callback with the given argument.</summary>
        static WebSession Search(string argument, string text, string libraries = AllLibraries)
        {
            var web = new WebSession();
            web.Get("Catalog.aspx");
            // The callback text is "CB:" plus argument, sent with the three form fields; an empty
            // argument is a plain text search.
            web.PostBack("GV_Catalog", "CB:" + argument, "txtSearchItem", text, "gv_searchlibraries", libraries);
            return web;
        }

        /// <summary>The result rows as "library / title / authors".</summary>
        static string[] Rows(WebSession web)
        {
            // If the GV_Catalog_S marker is absent, IndexOf gives -1 and Substring throws, so the
            // test fails instead of reading rows from elsewhere.
            string grid = web.Html.Substring(web.Html.IndexOf("GV_Catalog_S"));
            // Only rows whose class is exactly dxgvDataRow and only bare <td> cells match. Inner
            // tags such as author links are removed so a linked name reads as plain text.
            return Regex.Matches(grid, "<tr class=\"dxgvDataRow\".*?</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(m => Regex.Matches(m.Value, "<td>(.*?)</td>").Cast<Match>().Take(3)
                    .Select(c => Regex.Replace(c.Groups[1].Value, "<[^>]+>", "")))
                .Select(c => string.Join(" / ", c)).ToArray();
        }

        [Fact]
        public void SimpleSearchFindsTheRecordAndNotTheOthers()
        {
            Assert.Equal(new[] { "Gradska biblioteka Tuzla / Tvrđava / Meša Selimović" }, Rows(Search("", "Tvrđava")));
        }

        [Fact]
        public void UnselectedLibraryIsNotSearched()
        {
            // With every library selected, Andrić matches three records; dropping 101 from the
            // selection leaves only the Tuzla one.
            Assert.Equal(3, Rows(Search("", "Andrić")).Length);
            Assert.Equal(new[] { "Gradska biblioteka Tuzla / Na Drini ćuprija / Ivo Andrić" },
                Rows(Search("", "Andrić", "-1|102,103")));
        }

        [Theory]
        [InlineData("Meša Selimović")]
        [InlineData("Selimović, Meša")]
        public void AuthorLinkListsTheAuthorsRecords(string author)
        {
            // The result must render the author as a CatalogLink anchor. Posting hlAutor with the
            // name in either order then returns both of that author's records across libraries.
            var web = Search("", "Tvrđava");
            Assert.Contains("CatalogLink('hlAutor', this)\">Meša Selimović</a>", web.Html);
            web.PostBack("GV_Catalog", "CB:hlAutor;" + author, "gv_searchlibraries", AllLibraries);
            Assert.Equal(new[] { "Narodna biblioteka Sarajevo / Derviš i smrt / Meša Selimović",
                "Gradska biblioteka Tuzla / Tvrđava / Meša Selimović" }, Rows(web));
        }

        [Fact]
        public void TitleLinkAndAdvancedSearchListTheirRecords()
        {
            // Following the title link for Na Drini ćuprija gives two rows, although the text
            // field still holds Andrić, which alone gives three.
            Assert.Equal(2, Rows(Search("hlNaslov;Na Drini ćuprija", "Andrić")).Length);
            var web = new WebSession();
            web.Get("Catalog.aspx");
            // Sends the filter expression with pcSearch set to 1 and an empty callback argument.
            web.PostBack("GV_Catalog", "CB:", "pcSearch", "1", "FilterControl", "AUTORI like '%Sidran%'", "gv_searchlibraries", AllLibraries);
            Assert.Equal(new[] { "Biblioteka Gimnazije Zenica / Pobuna materije / Abdulah Sidran" }, Rows(web));
            // A filter with OR at its top keeps to the chosen libraries too.
            const string Or = "GODINA_IZDAVANJA < '1960' OR ISBN LIKE '9958%'";
            web.PostBack("GV_Catalog", "CB:", "pcSearch", "1", "FilterControl", Or, "gv_searchlibraries", AllLibraries);
            Assert.Equal(4, Rows(web).Length);
            // With 101 unselected, the same OR filter goes from four rows to the single Zenica
            // record.
            web.PostBack("GV_Catalog", "CB:", "pcSearch", "1", "FilterControl", Or, "gv_searchlibraries", "-1|102,103");
            Assert.Equal(new[] { "Biblioteka Gimnazije Zenica / Pobuna materije / Abdulah Sidran" }, Rows(web));
        }

        [Fact]
        public void EmptySearchShowsNoRows()
        {
            var web = new WebSession();
            web.Get("Catalog.aspx");
            // Neither the first load nor a search text of only spaces lists any rows.
            Assert.Empty(Rows(web));
            Assert.Empty(Rows(Search("", "  ")));
        }
    }
}
