/*
 * Test page that binds WebChartControl1 on every load, postbacks included.
 */
using System;
using System.Data.Entity;
using System.Web.UI;

namespace BibliotekaWeb.Administration
{
    public partial class Test : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            WebChartControl1.DataBind();
        }
    }
}
