/*
 * Public page derived from BasePagePublic; its load handler is empty, so this code adds no
 * behavior of its own at load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace BibliotekaWeb
{
    public partial class Productsv3 : BasePagePublic
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
        }
    }
}
