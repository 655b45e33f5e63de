/*
 * Empty page built on the shared BasePage: its load handler does nothing and the page holds only
 * its form.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb
{
    public partial class WebForm1 : BasePage
    {
      

        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

    }
}
