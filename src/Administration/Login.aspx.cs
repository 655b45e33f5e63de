/*
 * Checks the typed credentials through EvlelorAuthMngr.AuthUser inside a callback panel. On
 * success it stores the user ID, name and group ID in Session under "uid", "u" and "ugid", logs
 * the sign-in time, and redirects to Home.aspx. On failure it shows the error label.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Threading;

using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb.Administration
{
    public partial class Login : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            txt_UserName.Focus();
        }

        protected void cbpLogin_Callback(object sender, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
        {
            // Every attempt, successful or not, waits 500 ms before the credential check.
            System.Threading.Thread.Sleep(500);

            string sUserName = "";
            string sError = "";
            // -1 means "not set"; AuthUser fills these values through ref parameters.
            int iUserID = -1;
            int iUserGroupID = -1;

            if (EvlelorAuthMngr.AuthUser(txt_UserName.Text, txt_Password.Text, ref iUserID, ref sUserName, ref iUserGroupID, ref sError))
            {
                Session.Add("uid", iUserID);
                Session.Add("u", sUserName);
                Session.Add("ugid", iUserGroupID);

                UserActivityMngr.Insert(new user_activity_log
                {
                    user_id = iUserID,
                    logged_on = DateTime.Now
                });

                DevExpress.Web.ASPxClasses.ASPxWebControl.RedirectOnCallback("Home.aspx");
            }
            else
            {
                lblError.Text = "Pogrešno korisničko ime ili šifra, molimo pokušajte ponovo.";                
                this.lblError.ClientVisible = true;
            }
        }
    }
}
