/*
 * Code-behind for a page with an empty load handler, leaving all output to its markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace BibliotekaWeb
{
    public partial class GarbeLia : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
