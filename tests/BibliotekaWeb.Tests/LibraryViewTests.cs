/*
 * Exercises the per-user administration grids with two signed-in users whose libraries differ:
 * korisnik sees Zenica but not Sarajevo, and admin sees the reverse. Open signs in, loads a page
 * and fails if the request ended on another path. Index reads a row's visible index from the
 * grid's client key map so that a callback can target that row. The delete test seeds rows through
 * SQL, deletes them with X: callbacks keyed by RowKey from the views, and checks the tables. Other
 * tests cover the member detail, a desiderat insert through N and U callbacks, and which checkouts
 * the Delays grid lists.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace BibliotekaWeb.Tests
{
    /// <summary>Per-user library views: rows of the user's libraries only, deletes, desiderat insert, delays.</summary>
    public class LibraryViewTests
    {
        static WebSession Open(string page, string user = "admin")
        {
            var web = WebSession.Admin(user, user);
            web.Get("Administration/" + page + ".aspx");
            // A redirect elsewhere changes Url, so this fails the test rather than letting it
            // assert on some other page.
            Assert.EndsWith("/" + page + ".aspx", web.Url.AbsolutePath);
            return web;
        }

        /// <summary>Visible index of the grid row with this key (the grid's client keys).</summary>
        static string Index(WebSession web, object key)
        {
            // Matches digits followed by :"key" anywhere in the HTML. For o.keys={0:"5",1:"7"} and
            // key 7 it returns "1", and an absent key returns "".
            return Regex.Match(web.Html, "(\\d+):\"" + Regex.Escape(key.ToString()) + "\"").Groups[1].Value;
        }

        [Theory]
        [InlineData("LibraryActivityLog")] [InlineData("LibraryMaterial")] [InlineData("Members")]
        [InlineData("Checkouts")] [InlineData("Delays")] [InlineData("UserFeedback")]
        [InlineData("ProcessingHronology")] [InlineData("TitlesAuthors")]
        public void UserSeesOnlyRowsOfTheirLibraries(string page)
        {
            string html = Open(page, "korisnik").Html;
            Assert.Contains("Biblioteka Gimnazije Zenica", html);
            Assert.DoesNotContain("Narodna biblioteka Sarajevo", html);
            html = Open(page).Html;
            Assert.Contains("Narodna biblioteka Sarajevo", html);
            Assert.DoesNotContain("Biblioteka Gimnazije Zenica", html);
        }

        [Fact]
        public void CheckoutMemberAndFeedbackDeletedThroughTheirPagesAreGone()
        {
            // Removes any rows keyed 98 left from an earlier run, so the inserts below start from
            // a known state.
            WebSession.Sql("delete from POSUDBE where ID_CLANA = '98'; delete from CLANOVI where ID_CLANA = '98'; delete from PRIJEDLOZI_POHVALE_KRITIKE where ID_PRIJEDLOGA = '98'");
            WebSession.Sql("insert into POSUDBE values ('101', '3', '98', timestamp '2020-01-02 10:11:12', date '2020-01-20', null)");
            WebSession.Sql("insert into CLANOVI (ID_BIBLIOTEKE, ID_CLANA, IME, PREZIME) values ('101', '98', 'Test', 'Brisanje')");
            var web = Open("Checkouts");
            // The delete callback is X: plus the RowKey the view gives for user 1's row, so the
            // key format comes from the database rather than the test.
            web.PostBack("gv_checkouts", "X:" + WebSession.Sql("select RowKey from vwCheckouts where USER_ID = 1 and ID_CLANA = '98'"));
            Assert.Equal(0L, WebSession.Sql("select count(*) from POSUDBE where ID_CLANA = '98'"));
            web = Open("Members");
            web.PostBack("GV_Members", "X:" + WebSession.Sql("select RowKey from vwLibraryMembers where USER_ID = 1 and ID_CLANA = '98'"));
            Assert.Equal(0L, WebSession.Sql("select count(*) from CLANOVI where ID_CLANA = '98'"));
            WebSession.Sql("insert into PRIJEDLOZI_POHVALE_KRITIKE values ('101', '98', timestamp '2020-01-02 10:11:12', '1', 'Prijedlog', 'Test')");
            web = Open("UserFeedback");
            web.PostBack("GV_UserFeedback", "X:" + WebSession.Sql("select RowKey from vwUserFeedbacks where USER_ID = 1 and ID_PRIJEDLOGA = '98'"));
            Assert.Equal(0L, WebSession.Sql("select count(*) from PRIJEDLOZI_POHVALE_KRITIKE where ID_PRIJEDLOGA = '98'"));
        }

        [Fact]
        public void OpeningAMembersDetailClosesTheOther()
        {
            var web = Open("Members");
            // D: posts a member's detail toggle; 1-101-1 is opened first, then 1-101-2.
            web.PostBack("GV_Members", "D:1-101-1");
            web.PostBack("GV_Members", "D:1-101-2");
            // Expanded rows show a "-" button whose click posts D:key, so collecting those keys
            // lists the open details.
            var open = Regex.Matches(System.Net.WebUtility.HtmlDecode(web.Html), "\"D:([^\"]*)\"\\);return false;\">-<").Cast<Match>().Select(m => m.Groups[1].Value);
            Assert.Equal(new[] { "1-101-2" }, open);
            // The open detail keeps its own member's memberships (one of 10,00) whichever row is focused, or none.
            web.PostBack("GV_Members", "F:" + Index(web, "1-101-1"));
            Assert.Contains(">10,00<", web.Html);
            Assert.DoesNotContain(">20,00<", web.Html);
            // Posts an empty argument with the grid state "-1|", so no row is focused.
            web.PostBack("GV_Members", "", "GV_Members", "-1|");
            Assert.Contains(">10,00<", web.Html);
        }

        [Fact]
        public void DesideratInsertedThroughThePageIsListed()
        {
            // The finally block deletes T-98 whether the assertions pass or not.
            try
            {
                var web = Open("Desiderats");
                // N opens the new-row editor, then U submits it with editor fields E1, E2, E5 and
                // E6 filled in. The row must then appear in the grid and exactly once in
                // DEZIDERATI.
                web.PostBack("gv_desiderats", "N");
                web.PostBack("gv_desiderats", "U", "E1", "T-98", "E2", "101", "E5", "Test Autor", "E6", "Test naslov 98");
                Assert.Contains(">Test naslov 98<", web.Html);
                Assert.Equal(1L, WebSession.Sql("select count(*) from DEZIDERATI where ID_DEZIDERATA = 'T-98' and AUTOR = 'Test Autor'"));
            }
            finally { WebSession.Sql("delete from DEZIDERATI where ID_DEZIDERATA = 'T-98'"); }
        }

        [Fact]
        public void DelaysListsTheOverdueCheckoutAndNotTheReturnedOne()
        {
            var web = Open("Delays");
            // Index returns "" when the key is not in the grid. NotEqual therefore means the
            // overdue, unreturned checkout is listed, and Equal means the returned one is not.
            Assert.NotEqual("", Index(web, WebSession.Sql("select RowKey from vwCheckouts where USER_ID = 1 and not VRACENO and ROK_VRACANJA < current_date limit 1")));
            Assert.Equal("", Index(web, WebSession.Sql("select RowKey from vwCheckouts where USER_ID = 1 and VRACENO limit 1")));
        }
    }
}
