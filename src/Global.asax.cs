using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
 
 
namespace BibliotekaWeb
{
    public partial class Global : System.Web.HttpApplication
    {
 
        /// <summary>
        /// Application and session events are wired by name; the empty bodies keep the hooks
        /// without any behaviour.
        /// </summary>
        void Application_Start(object sender, EventArgs e)
        {

            // Code that runs on application startup

        }

        void Application_End(object sender, EventArgs e)
        {
            //  Code that runs on application shutdown
            

        }
        
        /// <summary>
        /// Nothing is logged here, so unhandled errors go to the default ASP.NET handling.
        /// </summary>
        void Application_Error(object sender, EventArgs e)
        {
            // Code that runs when an unhandled error occurs
            
        }

        void Session_Start(object sender, EventArgs e)
        {

        }

        void Session_End(object sender, EventArgs e)
        {
            

        }
       
    }
}
