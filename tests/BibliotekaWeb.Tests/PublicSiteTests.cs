/*
 * Tests the public pages over HTTP as a visitor: sign-in through the home page's captcha form, the
 * language chosen by the culture cookie, the join request that ends up as mail, serial generation,
 * and the redirect of gated pages. Login loads Default.aspx and posts the credentials in one
 * cbpLogin callback, with either the captcha code the page renders or a given one. Outcomes are
 * read from the cp_ResultMessage in the callback response, from the final URL and from database
 * counts. The mail test polls the mail server's log file and splits it into messages with
 * Messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace BibliotekaWeb.Tests
{
    public class PublicSiteTests
    {
        /// <summary>The code the home page's captcha shows.</summary>
        static string Captcha(WebSession web)
        {
            // Reads the text of the dxcaCode element; if no element matches, the result is "".
            return Regex.Match(web.Html, "class=\"dxcaCode\"[^>]*>([^<]+)<").Groups[1].Value;
        }

        /// <summary>Logs in on the home page; captcha null means the code the page shows.</summary>
        static WebSession Login(string user, string password, string captcha = null)
        {
            var web = new WebSession();
            web.Get("Default.aspx");
            // captcha ?? Captcha(web) takes the code from the page this same session just loaded.
            web.PostBack("cbpLogin", "", "txtLogin", user, "txtPassword", password, "ASPxCaptchaLogin", captcha ?? Captcha(web));
            return web;
        }

        static long Count(string sql, params object[] values)
        {
            // Convert.ToInt64 accepts whichever numeric type the scalar comes back as.
            return Convert.ToInt64(WebSession.Sql(sql, values));
        }

        [Fact]
        public void GoodLoginOpensTheAdministrationAndLogsTheActivity()
        {
            const string rows = "SELECT count(*) FROM user_activity_log WHERE user_id = (SELECT user_id FROM \"user\" WHERE username = 'admin')";
            // Counting before and after keeps the test independent of rows logged earlier; one
            // login must add exactly one row.
            long before = Count(rows);
            var web = Login("admin", "admin");
            Assert.EndsWith("/Administration/Home.aspx", web.Url.AbsolutePath);
            Assert.Equal(before + 1, Count(rows));
        }

        [Fact]
        public void WrongPasswordIsShownToTheUser()
        {
            var web = Login("admin", "wrong");
            Assert.EndsWith("/Default.aspx", web.Url.AbsolutePath);
            // The callback reports its outcome in cp_ResultMessage: error here, errorcaptcha for a
            // bad code, and sent for a join request.
            Assert.Contains("o[\"cp_ResultMessage\"]=\"error\"", web.Html);
            Assert.Contains("Pogrešno korisničko ime ili lozinka.", web.Html);
        }

        [Fact]
        public void WrongCaptchaIsShownToTheUser()
        {
            var web = Login("admin", "admin", "WRONG");
            Assert.Contains("o[\"cp_ResultMessage\"]=\"errorcaptcha\"", web.Html);
            Assert.Contains("Uneseni kod nije ispravan. Pokušajte ponovo.", web.Html);
        }

        [Fact]
        public void CultureCookieShowsTheNewsInItsLanguage()
        {
            var web = new WebSession();
            web.Get("Default.aspx");
            // Without a cookie the page offers a SetCulture('en-US') switch. The culture cookie on
            // the site's URI then selects English text, and sr-Cyrl-CS selects the Cyrillic text.
            Assert.Contains("SetCulture(&#39;en-US&#39;)", web.Html);
            web.Cookies.Add(new Uri(WebSession.Site), new Cookie("culture", "en-US"));
            web.Get("Default.aspx");
            Assert.Contains("New version of the Biblioteka program", web.Html);
            Assert.DoesNotContain("Nova verzija programa Biblioteka", web.Html);
            web.Cookies.Add(new Uri(WebSession.Site), new Cookie("culture", "sr-Cyrl-CS"));
            web.Get("Default.aspx");
            Assert.Contains("Нова верзија програма Библиотека", web.Html);
        }

        [Fact]
        public void JoinRequestReachesTheMailServer()
        {
            // MAIL_LOG overrides the log path. The name gets an eight-hex-character random suffix
            // so this run's message can be told apart from earlier ones in the same log.
            string log = Environment.GetEnvironmentVariable("MAIL_LOG") ?? "/tmp/bibliotekaweb/mail.log";
            string name = "Test " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var web = new WebSession();
            web.Get("JoinUs.aspx");
            web.PostBack("cbpSendRequest", "", "txtPrezimeIme", name, "txtUstanova", "Gradska biblioteka Zenica",
                         "txtMjesto", "Zenica", "txtEmail", "test@biblioteka.example", "txtNapomena", "Molimo ponudu.");
            Assert.Contains("o[\"cp_ResultMessage\"]=\"sent\"", web.Html);
            string mail = "";
            // Polls up to 20 times at 250 ms, about five seconds, since the log may be written
            // after the sent reply. The loop stops as soon as a message holds the name.
            for (int i = 0; i < 20 && !mail.Contains(name); i++)
            {
                Thread.Sleep(250);
                mail = Messages(log).LastOrDefault(m => m.Contains(name)) ?? "";
            }
            Assert.Contains("Ime i prezime: " + name, mail);
            Assert.Contains("Ustanova: Gradska biblioteka Zenica", mail);
            Assert.Contains("Mjesto: Zenica", mail);
            Assert.Contains("Email: test@biblioteka.example", mail);
            Assert.Contains("Napomena: Molimo ponudu.", mail);
        }

        /// <summary>The messages the mail stand-in printed, with base64 bodies decoded.</summary>
        static string[] Messages(string log)
        {
            string text;
            // FileShare.ReadWrite lets the file be opened while another process still has it open
            // for writing.
            using (var stream = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                text = new StreamReader(stream).ReadToEnd();
            // Each message sits between a MESSAGE FOLLOWS banner and an END MESSAGE line; Skip(1)
            // drops the text before the first banner.
            return Regex.Split(text, "-+ MESSAGE FOLLOWS -+").Skip(1).Select(m =>
            {
                // The first blank line separates the headers from the body, and the body's
                // remaining parts are joined again with newlines.
                var parts = Regex.Split(m.Split(new[] { "------------ END MESSAGE" }, StringSplitOptions.None)[0], "\r?\n\r?\n", RegexOptions.None);
                string body = string.Join("\n", parts.Skip(1));
                // A base64 body is decoded as UTF-8 after all whitespace is removed, so wrapped
                // lines decode as one string and the Contains checks see the plain field text.
                if (Regex.IsMatch(parts[0], "Content-Transfer-Encoding:\\s*base64", RegexOptions.IgnoreCase))
                    body = Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(body, "\\s", "")));
                return parts[0] + "\n\n" + body;
            }).ToArray();
        }

        [Fact]
        public void GenerateSerialStoresTheSerialAndAnEmptyFieldNothing()
        {
            // A fresh workstation name per run keeps the count below at exactly one, whatever
            // earlier runs stored.
            string station = "PC-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var web = Login("admin", "admin");
            web.Get("GenerateSerial.aspx");
            web.PostBack("cbpSerial", "", "txtWorkstation", station, "txtAppOwner", "Gradska biblioteka", "txtMAC", "00:1A:2B:3C:4D:5E");
            // The expected serial comes from calling FGenerateSerial directly with module
            // BIBLIOTEKA, so the page and the library must agree.
            string serial = GenerateSerial.FGenerateSerial(station, "BIBLIOTEKA", "Gradska biblioteka", "00:1A:2B:3C:4D:5E");
            Assert.Contains("value=\"" + serial + "\"", web.Html);
            Assert.Equal(1L, Count("SELECT count(*) FROM generated_serials WHERE workstation = @p0 AND serial = @p1 AND modul = 'BIBLIOTEKA'", station, serial));

            // With an empty MAC the page shows serial 0 and stores no row for that workstation.
            web.PostBack("cbpSerial", "", "txtWorkstation", station + "-2", "txtAppOwner", "Gradska biblioteka", "txtMAC", "");
            Assert.Contains("value=\"0\"", web.Html);
            Assert.Equal(0L, Count("SELECT count(*) FROM generated_serials WHERE workstation = @p0", station + "-2"));
        }

        [Fact]
        public void PagesBehindTheGateSendAnUnknownUserHome()
        {
            // Each page gets a new session with no sign-in and must end on Default.aspx.
            foreach (var page in new[] { "WebForm1.aspx", "GenerateSerial.aspx" })
            {
                var web = new WebSession();
                web.Get(page);
                Assert.EndsWith("/Default.aspx", web.Url.AbsolutePath);
            }
        }
    }
}
