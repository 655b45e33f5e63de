using System;
using System.Web.UI;

namespace BibliotekaWeb.Administration.UserControls
{
    /// <summary>
    /// Sends the browser to the home page once the session has timed out.
    /// </summary>
    public partial class TimeoutControl : UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Page.ClientScript.RegisterStartupScript(GetType(), "SessionTimeout",
                "setTimeout(function () { window.top.location.href = '" + ResolveUrl("~/Default.aspx") + "'; }, " +
                (Session.Timeout * 60000) + ");", true);
        }
    }
}
