/*
 * Base for pages that need no login. It sets the request thread's culture from the culture cookie
 * and registers the shared scripts, plus a localization script named after that cookie.
 * LegacyCultureInfo lets the cookie keep the sr-Cyrl-CS name while the culture data comes from
 * sr-Cyrl-RS. ASP.NET calls InitializeCulture before OnPreInit and OnLoad.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.Objects;
using BibliotekaWeb.DAL;
namespace BibliotekaWeb
{
    public class BasePagePublic : System.Web.UI.Page
    {
        /// <summary>
        /// The body is empty and does not call base, so public pages get none of the session
        /// redirect or theme selection that BasePage does at this step.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Page.ClientScript.RegisterClientScriptInclude("Common", Page.ResolveUrl("~/Scripts/Public.js"));
            Page.ClientScript.RegisterClientScriptInclude("DXUtilities", Page.ResolveUrl("~/Scripts/DXUtilities.js"));

            // With no cookie the en-US script is used. A cookie of sr-Cyrl-CS includes
            // ~/Scripts/Localization-sr-Cyrl-CS.js, because the cookie value goes unchanged into
            // both the key and the file name.
            if (Request.Cookies["culture"] == null)
                Page.ClientScript.RegisterClientScriptInclude("Localization-en-US", Page.ResolveUrl("~/Scripts/Localization-en-US.js"));
            else
                Page.ClientScript.RegisterClientScriptInclude("Localization-" + Request.Cookies["culture"].Value, Page.ResolveUrl("~/Scripts/Localization-" + Request.Cookies["culture"].Value + ".js"));
        }
        public static string GetConnectionString()
        {
            return ConfigurationManager.ConnectionStrings["BibliotekaWebConnectionString"].ConnectionString;
        }
        protected override void InitializeCulture()
        {
            HttpCookie cookie = Request.Cookies.Get("culture");
            // Without the cookie the thread keeps whatever culture it already had, whereas
            // BasePage falls back to bs-Latn-BA.
            if (cookie != null)
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new BibliotekaWeb.LegacyCultureInfo(cookie.Value);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(BibliotekaWeb.LegacyCultureInfo.DataName(cookie.Value));
            }
            base.InitializeCulture();
        }
    }

    /// <summary>
    /// The culture of a cookie's name. Mono lacks the old Serbian name sr-Cyrl-CS that the cookie and the
    /// pages use, so that culture takes the data of sr-Cyrl-RS and keeps its old name (the UI culture,
    /// which names resource assemblies, takes DataName).
    /// </summary>
    public class LegacyCultureInfo : System.Globalization.CultureInfo
    {
        /// <summary>
        /// Every name other than sr-Cyrl-CS, such as bs-Latn-BA, passes through unchanged.
        /// </summary>
        public static string DataName(string name) { return name == "sr-Cyrl-CS" ? "sr-Cyrl-RS" : name; }
        public LegacyCultureInfo(string name) : base(DataName(name)) { }
        public override string Name { get { return base.Name == "sr-Cyrl-RS" ? "sr-Cyrl-CS" : base.Name; } }
    }
}
