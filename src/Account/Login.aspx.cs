/*
 * Points the register link at Register.aspx and passes this page's ReturnUrl query value along,
 * URL-encoded as one parameter.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;

namespace BibliotekaWeb.Account
{
	public partial class Login : Page
	{
        protected void Page_Load(object sender, EventArgs e) { RegisterHyperLink.NavigateUrl = "Register.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.QueryString["ReturnUrl"]); }
    }
}
