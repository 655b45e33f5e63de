using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Data.SqlClient;
using System.Configuration;

public class BasePage : System.Web.UI.Page
{

    public const string DefaultThemeName = "Aqua";

    /// <summary>
    /// This always returns DefaultThemeName, so the cookie name and the default theme are the same
    /// string.
    /// </summary>
    protected string GetThemeCookieName()
    {

        // Return the theme cookie's name   

        string themeCookieName = DefaultThemeName;

        return themeCookieName;

    }

    /// <summary>
    /// Theme can only be set in PreInit or earlier, which is why it is assigned here.
    /// </summary>
    protected override void OnPreInit(EventArgs e)
    {

        // The single & evaluates both sides. With no uid, every page except Login.aspx is sent to
        // Default.aspx. Callbacks cannot use Response.Redirect, so they get RedirectOnCallback.
        if (Session["uid"] == null & !HttpContext.Current.Request.Url.ToString().Contains("Login.aspx"))
            if (IsCallback)
                DevExpress.Web.ASPxClasses.ASPxWebControl.RedirectOnCallback("~/Default.aspx");
            else
                Response.Redirect("~/Default.aspx");

        base.OnPreInit(e);

        // Get the default theme name

        string themeName = DefaultThemeName;



        // Check whether the required cookie is specified. If it is, retrieve

        // its value and set the current theme to its value         

        if (this.Page.Request.Cookies.Get(GetThemeCookieName()) != null)
            themeName = this.Page.Request.Cookies.Get(GetThemeCookieName()).Value;



        // Provide client-side code with the name of the cookie used to store 

        // the current theme. This is required when changing a theme on the client. 

        String themeCookieScript = ("var DXCurrentThemeCookieName = \"" + GetThemeCookieName() + "\";");

        // The script is keyed by type and name, so it is registered once per page even if PreInit
        // runs the code again.
        this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "DXCurrentThemeCookieName", themeCookieScript, true);



        // Set the current theme

        Theme = themeName;

    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        Page.ClientScript.RegisterClientScriptInclude("Common", Page.ResolveUrl("~/Scripts/Public.js"));
        Page.ClientScript.RegisterClientScriptInclude("DXUtilities", Page.ResolveUrl("~/Scripts/DXUtilities.js"));

        // Without a culture cookie the client script is en-US, while InitializeCulture sets
        // bs-Latn-BA on the thread.
        if (Request.Cookies["culture"] == null)
            Page.ClientScript.RegisterClientScriptInclude("Localization-en-US", Page.ResolveUrl("~/Scripts/Localization-en-US.js"));
        else
            Page.ClientScript.RegisterClientScriptInclude("Localization-" + Request.Cookies["culture"].Value, Page.ResolveUrl("~/Scripts/Localization-" + Request.Cookies["culture"].Value + ".js"));
    }
    public static string GetConnectionString()
    {
        // A missing entry makes the indexer return null, so reading ConnectionString throws.
        return ConfigurationManager.ConnectionStrings["BibliotekaWebConnectionString"].ConnectionString;
    }
    /// <summary>
    /// Culture must be set here, before controls are built, so formatting and resources follow the
    /// cookie.
    /// </summary>
    protected override void InitializeCulture()
    {
        HttpCookie cookie = Request.Cookies.Get("culture");
        if (cookie != null)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new BibliotekaWeb.LegacyCultureInfo(cookie.Value);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(BibliotekaWeb.LegacyCultureInfo.DataName(cookie.Value));
        }
        else
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("bs-Latn-BA");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("bs-Latn-BA");
        }
        base.InitializeCulture();
    }
}
