/*
 * Public contact page on BasePagePublic whose load handler does nothing.
 */
using System;
using System.Web;
using System.Web.UI;

namespace BibliotekaWeb
{
    public class Contact : BasePagePublic
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
