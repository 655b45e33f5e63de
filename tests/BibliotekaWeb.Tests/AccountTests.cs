/*
 * Drives the account pages through WebSession as a browser would: each test makes a user with a
 * random name and registers it through the form, which signs it in and follows the return URL.
 * Being signed in is judged by whether the change password page opens or sends the session to the
 * login page. LogIn asks to return to that page, so a good login ends on it and a bad one stays on
 * Login.aspx. Registration must never follow a return URL to another host.
 */
using System;
using System.Net;
using Xunit;

namespace BibliotekaWeb.Tests
{
    /// <summary>
    /// The account pages over the host's membership (register, log in, change password).
    /// </summary>
    public class AccountTests
    {
        /// <summary>
        /// Every user Register creates gets this password, so LogIn and the password change test
        /// can use it as the current password.
        /// </summary>
        const string Password = "Lozinka1!";

        static string NewUserName()
        {
            // The "N" format gives 32 hex digits; 10 of them are kept, so a name is "korisnik"
            // plus 10 hex digits (18 characters) and tests and repeated runs against one database
            // don't collide on a user name.
            return "korisnik" + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        /// <summary>Fills in and sends the registration form; the browser follows the redirect.</summary>
        static WebSession Register(string userName, string returnUrl)
        {
            var web = new WebSession();
            // The return URL is url-encoded so that values such as "//evil.example/x" or
            // "/\evil.example/x" reach the page whole, as a single query value.
            web.Get("Account/Register.aspx?ReturnUrl=" + WebUtility.UrlEncode(returnUrl));
            web.PostBack(null, null, "UserName", userName, "Password", Password, "ConfirmPassword", Password,
                "Email", userName + "@biblioteka.example", "Question", "Grad?", "Answer", "Sarajevo",
                "StepNextButtonButton", "Kreiraj korisnika");
            return web;
        }

        /// <summary>Logs in on the login page, asking to go on to the change password page.</summary>
        static WebSession LogIn(string userName, string password)
        {
            var web = new WebSession();
            // %2f is an encoded slash, so the return URL is /Account/ChangePassword.aspx, the page
            // the tests expect after a good login.
            web.Get("Account/Login.aspx?ReturnUrl=%2fAccount%2fChangePassword.aspx");
            web.PostBack(null, null, "UserName", userName, "Password", password, "LoginButton", "Prijava");
            return web;
        }

        /// <summary>
        /// The change password page lets only signed-in users in; anyone else is sent to the
        /// login page. (Opens the page in the session, so check the current page first.)
        /// </summary>
        static bool SignedIn(WebSession web)
        {
            web.Get("Account/ChangePassword.aspx");
            // Only the path is compared: a redirect to the login page changes it, while a query
            // string would not.
            return Path(web) == "/Account/ChangePassword.aspx";
        }

        static string Path(WebSession web)
        {
            return web.Url.AbsolutePath;
        }

        [Fact]
        public void RegisteringSignsTheUserInAndContinuesToALocalReturnUrl()
        {
            var web = Register(NewUserName(), "/Account/ChangePasswordSuccess.aspx");
            Assert.Equal("/Account/ChangePasswordSuccess.aspx", Path(web));
            Assert.True(SignedIn(web));
        }

        [Theory]
        [InlineData("//evil.example/x")]
        [InlineData("/\\evil.example/x")]
        [InlineData("http://evil.example/x")]
        public void RegisteringNeverContinuesToAnotherHost(string returnUrl)
        {
            var web = Register(NewUserName(), returnUrl);
            // The landing page must be on the site's own host and port, and registration must
            // still have signed the user in.
            Assert.Equal(new Uri(WebSession.Site).Authority, web.Url.Authority);
            Assert.DoesNotContain("evil", web.Url.ToString());
            Assert.True(SignedIn(web));
        }

        [Fact]
        public void LoggingInWorksAndAWrongPasswordDoesNot()
        {
            string user = NewUserName();
            // The returned session is discarded; the call only creates the user.
            Register(user, "/");

            var good = LogIn(user, Password);
            Assert.Equal("/Account/ChangePassword.aspx", Path(good));

            var bad = LogIn(user, "Pogresna1!");
            Assert.Equal("/Account/Login.aspx", Path(bad));
            Assert.Contains("Prijava nije uspjela", bad.Html);
            Assert.False(SignedIn(bad));
        }

        [Fact]
        public void ChangingThePasswordReachesTheSuccessPageAndTheNewPasswordLogsIn()
        {
            string user = NewUserName(), newPassword = "Nova1234!";
            // With this return URL the session is left on the change password page, so the next
            // postback sends that page's form.
            var web = Register(user, "/Account/ChangePassword.aspx");
            web.PostBack(null, null, "CurrentPassword", Password, "NewPassword", newPassword,
                "ConfirmNewPassword", newPassword, "ChangePasswordPushButton", "Promijeni lozinku");
            Assert.Equal("/Account/ChangePasswordSuccess.aspx", Path(web));

            Assert.Equal("/Account/ChangePassword.aspx", Path(LogIn(user, newPassword)));
            // The old password must stop working once the change has gone through.
            Assert.Equal("/Account/Login.aspx", Path(LogIn(user, Password)));
        }

        [Fact]
        public void ChangePasswordAsksAnonymousVisitorsToLogInFirst()
        {
            var web = new WebSession();
            web.Get("Account/ChangePassword.aspx");
            Assert.Equal("/Account/Login.aspx", Path(web));
        }
    }
}
