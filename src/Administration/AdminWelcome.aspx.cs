using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb.Administration
{
    public partial class AdminWelcome : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {            
            // Without Session["u"] (an expired session) the greeting goes without a name.
            lblWelcome.Text = "Dobrodošli " + Convert.ToString(Session["u"]);
        }
    }
}
