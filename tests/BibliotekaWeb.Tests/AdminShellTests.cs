/*
 * Exercises the administration shell through WebSession.Admin, which signs in (as admin when given
 * no arguments) and leaves the session on the page it reached. Tests check the landing path, text
 * in the HTML and rows in user_activity_log. A session without a login is detected by Home.aspx
 * sending it to Default.aspx. Navigation is checked by group headers and page links present or
 * absent for users with different rights, and the skin by a theme cookie.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace BibliotekaWeb.Tests
{
    /// <summary>Administration shell: login, rights-filtered navigation, skins, logout, session timeout.</summary>
    public class AdminShellTests
    {
        static long LoginRows(string user)
        {
            // "user" is quoted because it is a reserved word in PostgreSQL. The count covers every
            // login ever recorded for that user name, so tests compare it before and after.
            return Convert.ToInt64(WebSession.Sql("SELECT count(*) FROM user_activity_log l JOIN \"user\" u ON u.user_id = l.user_id WHERE u.username = @p0", user));
        }

        /// <summary>True when the page holds an element whose whole text is <paramref name="text"/>.</summary>
        static bool HasText(string html, string text)
        {
            // The element's text, trimmed of spaces, must equal the given text. So "Logovi"
            // matches >Logovi< but not >Logovi grešaka<.
            return Regex.IsMatch(WebUtility.HtmlDecode(html), ">\\s*" + Regex.Escape(text) + "\\s*<");
        }

        [Fact]
        public void GoodLoginLandsOnHomeWithSessionAndActivityRow()
        {
            long before = LoginRows("admin");
            var web = WebSession.Admin();
            Assert.EndsWith("/Administration/Home.aspx", web.Url.AbsolutePath);
            Assert.Matches("id=\"lblUser\"[^>]*>admin<", web.Html);
            // Other sessions may sign in meanwhile, so at least one new row.
            Assert.True(LoginRows("admin") > before);
            // The session carries over to the content pane's page.
            web.Get("Administration/AdminWelcome.aspx");
            Assert.Contains("Dobrodošli", web.Html);
            // An expired session still gets the greeting, without a name.
            web = new WebSession();
            web.Get("Administration/AdminWelcome.aspx");
            // Only whitespace may follow the greeting, so any user name shown would fail the
            // match.
            Assert.Matches("id=\"lblWelcome\"[^>]*>Dobrodošli\\s*<", web.Html);
        }

        [Fact]
        public void WrongPasswordShowsErrorAndNoSession()
        {
            var web = WebSession.Admin("admin", "pogresna");
            Assert.EndsWith("/Administration/Login.aspx", web.Url.AbsolutePath);
            Assert.Contains("Pogrešno korisničko ime ili šifra", WebUtility.HtmlDecode(web.Html));
            web.Get("Administration/Home.aspx");
            // Home.aspx sends a session that never logged in back to Default.aspx.
            Assert.EndsWith("/Default.aspx", web.Url.AbsolutePath);
        }

        [Fact]
        public void InactiveAccountCannotLogIn()
        {
            var web = WebSession.Admin("neaktivan", "neaktivan");
            Assert.EndsWith("/Administration/Login.aspx", web.Url.AbsolutePath);
            // An inactive account gets the same message as a wrong password.
            Assert.Contains("Pogrešno korisničko ime ili šifra", WebUtility.HtmlDecode(web.Html));
        }

        [Fact]
        public void AdminSeesEveryGroupAndItem()
        {
            var web = WebSession.Admin();
            string html = WebUtility.HtmlDecode(web.Html);
            // Group names are matched as whole element text, since the same words may occur inside
            // longer texts on the page.
            foreach (var group in new[] { "Administracija", "Registracije", "Logovi", "Biblioteka", "Analize", "Izvještaji" })
                Assert.True(HasText(html, group), group);
            foreach (var page in new[] { "Users.aspx", "UserLibrary.aspx", "Cantons.aspx", "RegistrationInfo.aspx", "ErrorLog.aspx",
                                         "Checkouts.aspx", "AnalysisActivityByTitle.aspx", "ReportViewer.aspx?ReportName=TitlesList" })
                Assert.Contains(page, html);
            // The content pane opens the welcome page first.
            Assert.Contains("AdminWelcome.aspx", html);
        }

        [Fact]
        public void LibrarianDoesNotSeeWhatHisGroupLacks()
        {
            var web = WebSession.Admin("korisnik", "korisnik");
            string html = WebUtility.HtmlDecode(web.Html);
            Assert.Contains("ReportViewer.aspx?ReportName=CirculationCount", html);
            Assert.Contains("Checkouts.aspx", html);
            // The librarians' group has no right to the list of titles, nor to the Administracija group.
            Assert.DoesNotContain("ReportName=TitlesList", html);
            Assert.DoesNotContain("Users.aspx", html);
            // The group header must be absent as an element of its own; the word may still appear
            // inside longer text.
            Assert.False(HasText(html, "Administracija"));
        }

        [Fact]
        public void SkinCookieChangesTheTheme()
        {
            var web = WebSession.Admin();
            Assert.Contains("App_Themes/Aqua/Aqua.css", web.Html);
            // What the skin combo box's script does: the theme cookie (named Aqua) holds the skin's name.
            Assert.Contains("var DXCurrentThemeCookieName = \"Aqua\"", web.Html);
            // Plain must be one of the skins offered.
            Assert.True(HasText(web.Html, "Plain"));
            // The cookie's name is the theme cookie name from the script, and its value is the
            // chosen skin.
            web.Cookies.Add(new Uri(WebSession.Site), new Cookie("Aqua", "Plain", "/"));
            web.Get("Administration/Home.aspx");
            Assert.Contains("App_Themes/Plain/Plain.css", web.Html);
            Assert.DoesNotContain("App_Themes/Aqua/Aqua.css", web.Html);
        }

        [Fact]
        public void LogoutEndsTheSession()
        {
            var web = WebSession.Admin();
            // Posts the logout link's event with an empty argument.
            web.PostBack("lnkLogout", "");
            Assert.EndsWith("/Default.aspx", web.Url.AbsolutePath);
            web.Get("Administration/Home.aspx");
            Assert.EndsWith("/Default.aspx", web.Url.AbsolutePath);
        }

        [Fact]
        public void AdminPagesCarryTheTimeoutScript()
        {
            var web = WebSession.Admin();
            web.Get("Administration/AdminWelcome.aspx");
            // The script sets the top window's location, so the whole shell leaves, not only the
            // page in the content pane.
            Assert.Contains("window.top.location.href = '/Default.aspx'", web.Html);
            // 20 minutes in milliseconds, 1200000, must appear in the script.
            Assert.Contains((20 * 60000).ToString(), web.Html);
        }
    }
}
