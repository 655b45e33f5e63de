/*
 * Public libraries page whose Page_Load does nothing, so the code-behind adds no behaviour to its
 * grid, literal or SQL data source.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using BibliotekaWeb.Reports;
using System.Data.SqlClient;
using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb
{
    public partial class Libraries : BasePagePublic
    {

        protected void Page_Load(object sender, EventArgs e)
        {
        }
   
    }
}
