/*
 * Code-behind for a page whose only server control is an object container; Page_Load is empty, so
 * the markup alone defines it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using BibliotekaWeb.BLL;
using System.Data.SqlClient;

using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb
{
    public partial class BosanskaVila : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
