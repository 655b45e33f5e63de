/*
 * Builds the administration shell: it loads the welcome page into the content pane, shows the
 * logged-in user, and filters the sidebar by the user's rights. All nav bar groups and items are
 * hidden first. Rights from UserMngr for the session's user and group IDs then reveal the matching
 * ones. The skin combo preselects the current theme on first load, and logout clears the session
 * before returning to the home page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Data.OleDb;
using BibliotekaWeb.ObjectModel;
using BibliotekaWeb.BLL;

namespace BibliotekaWeb.Administration
{
    public partial class Home : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            splMain.GetPaneByName("ContentUrlPane").ContentUrl = "AdminWelcome.aspx";
          
            lblUser.Text = Session["u"].ToString();
             
            // ENABLE SIDEBAR MENU OPTIONS

              //get the user rights for current user
             //loop through the navbargroups according to the user rights add visible true


            for (int i = 0; i < nbMain.Groups.Count; i++)
            {
                nbMain.Groups[i].Visible = false;
               
              //  loop through the sidebar items
                    
                 for (int j = 0; j < nbMain.Groups[i].Items.Count; j++)
                 {
                     nbMain.Groups[i].Items[j].Visible = false;
                 }
               
            }

     // Session 'uid' and 'ugid' should hold integers; Convert.ToInt32 turns a missing value into
     // 0.
     List<BibliotekaWeb.ObjectModel.spUserRightsGetByID_Result> lstURs = BibliotekaWeb.BLL.UserMngr.UserRightsGetByID(Convert.ToInt32(Session["uid"]), Convert.ToInt32(Session["ugid"]));
      spUserRightsGetByID_Result uRightsItem = null;
             
            for (int i = 0; i < nbMain.Groups.Count; i++)
            {
                // A group is shown when a right's description, with spaces removed and uppercased,
                // equals 'GRUPA' plus the group text treated the same way.
                uRightsItem = null;
                //put visible true for group
                   
                uRightsItem = lstURs.Find(item => item.functionality_description.Replace(" ", "").ToUpper() == "GRUPA" + nbMain.Groups[i].Text.Replace(" ", "").ToUpper());

               
                if(uRightsItem != null)
                {
                nbMain.Groups[i].Visible = true;

                // loop through the sidebar items
                for (int j = 0; j < nbMain.Groups[i].Items.Count; j++)
                 {
                       // Item rights join 'GRUPA', the group text, '-' and the item text, then
                       // remove spaces and uppercase: group 'Books' with item 'Add New' needs
                       // 'GRUPABOOKS-ADDNEW'.
                       uRightsItem = null;
                       //put visible true for item
                       uRightsItem = lstURs.Find(item => item.functionality_description.Replace(" ", "").ToUpper() == ("GRUPA" + nbMain.Groups[i].Text.ToUpper() +"-" + nbMain.Groups[i].Items[j].Text).Replace(" ", "").ToUpper());
                       if (uRightsItem != null) nbMain.Groups[i].Items[j].Visible = true;
                       else nbMain.Groups[i].Items[j].Visible = false;
                 }

                }
                else
                {
                    nbMain.Groups[i].Visible = false;
               
                }

            }
  

          }

        protected void cbSkins_DataBound(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Runs only on the first request, so a skin picked on postback is not overwritten;
                // a theme missing from the list leaves the selection unchanged.
                if (cbSkins.Items.FindByValue(Page.Theme) != null)
                    cbSkins.SelectedItem = cbSkins.Items.FindByValue(Page.Theme);
            }
        }

        protected void lnkLogout_Click(object sender, EventArgs e)
        {
            Session.Clear();
            Response.Redirect("~/Default.aspx");
        }
    }
}
