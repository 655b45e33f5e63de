/*
 * Public home page that handles login through a callback panel and shows news in the language of
 * the current culture. The callback checks the captcha and authenticates with EvlelorAuthMngr. It
 * stores the user id, name and group in session under "uid", "u" and "ugid", logs the sign-in and
 * redirects to the administration home page. Results reach the client script through
 * cp_ResultMessage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;
using DevExpress.Web.ASPxClasses;
using System.Threading;
//Used For More Localization
using Resources;
namespace BibliotekaWeb
{
    public partial class Default1 : BasePagePublic
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Appending DateTime.Now gives the script a different URL on each request, so browsers
            // fetch it again instead of reusing a cached copy.
            Page.ClientScript.RegisterClientScriptInclude("Public", Page.ResolveUrl("~/Scripts/Public.js?" + DateTime.Now));
            // The property is added only when absent, which avoids a duplicate key and makes sure
            // the client can read cp_ResultMessage on every render.
            if (!cbpLogin.JSProperties.ContainsKey("cp_ResultMessage"))
            {
                cbpLogin.JSProperties.Add("cp_ResultMessage", "");
            }
            // Each of the four culture names selects its own title and text columns; any other
            // culture keeps the news control's existing fields.
            if (Thread.CurrentThread.CurrentCulture.Name == "hr-HR")
            {
                newsControl.HeaderTextField = "NASLOV_VIJESTI_HR";
                newsControl.TextField = "TEKST_VIJESTI_HR";
            }
            if (Thread.CurrentThread.CurrentCulture.Name == "sr-Cyrl-CS")
            {
                newsControl.HeaderTextField = "NASLOV_VIJESTI_SR";
                newsControl.TextField = "TEKST_VIJESTI_SR";
            }
            if (Thread.CurrentThread.CurrentCulture.Name == "en-US")
            {
                newsControl.HeaderTextField = "NASLOV_VIJESTI_EN";
                newsControl.TextField = "TEKST_VIJESTI_EN";
            }
            if (Thread.CurrentThread.CurrentCulture.Name == "bs-Latn-BA")
            {
                newsControl.HeaderTextField = "NASLOV_VIJESTI";
                newsControl.TextField = "TEKST_VIJESTI";
            }
        }

        protected void cbpLogin_Callback(object sender, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
        {
            // A failed captcha returns "errorcaptcha" without checking the credentials.
            if (!ASPxCaptchaLogin.IsValid)
            {
                cbpLogin.JSProperties["cp_ResultMessage"] = "errorcaptcha";

            }
            else
            {
                if (ASPxCaptchaLogin.IsValid)
                    cbpLogin.JSProperties["cp_ResultMessage"] = "";

                // Every attempt that passes the captcha waits half a second before authentication.
                System.Threading.Thread.Sleep(500);

                string name = "";
                string korisnik = "";
                int userid = -1;
                int group = -1;

                // On success, the id, name and group returned through the ref arguments go into
                // session; ReportViewer reads "uid" from there as the user id for its reports.
                if (EvlelorAuthMngr.AuthUser(txtLogin.Text, txtPassword.Text, ref userid, ref name, ref group, ref korisnik))
                {
                    Session.Add("uid", userid);
                    Session.Add("u", name);
                    Session.Add("ugid", group);


                    UserActivityMngr.Insert(new user_activity_log() { user_id = userid, logged_on = DateTime.Now });
                    
                    cbpLogin.JSProperties["cp_ResultMessage"] = "";
                    // A callback cannot send an ordinary redirect, so it goes through
                    // RedirectOnCallback.
                    ASPxWebControl.RedirectOnCallback("~/Administration/Home.aspx");
                }
                else
                {
                    // Wrong credentials set "error" for the client script.
                    cbpLogin.JSProperties["cp_ResultMessage"] = "error";
                }
            }
        }
    }
}
