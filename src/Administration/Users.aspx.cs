/*
 * Edits users, user groups and functionalities, each in its own grid bound in Page_Init on every
 * request. Row inserts, updates and deletes go through the matching BLL manager, then close the
 * edit form, rebind that grid and cancel the grid's own operation. Two custom callbacks link the
 * grids: focusing a user re-selects the groups that user belongs to, and focusing a group
 * re-selects the functionalities it is allowed. Ticking or unticking a row writes or removes that
 * one membership or access right at once. Callback parameters are '#'-separated strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb.Administration
{
    public partial class Users : BasePage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterUtilsScript(Page);

        }

        protected void Page_Init(object sender, System.EventArgs e)
        {
            // All three grids are bound before postback events run, so the row handlers and custom
            // callbacks see current rows, including the VisibleRowCount and GetRowValues used to
            // restore selections.
            RefreshGV_Users();
            RefreshGV_UserGroups();
            RefreshGV_Functionalities();            
        }

        private void RefreshGV_Users()
        {
            this.GV_Users.DataSource = UserMngr.GetAll();
            this.GV_Users.DataBind();
        }

        private void RefreshGV_UserGroups()
        {
            this.GV_UserGroups.DataSource = UserGroupMngr.GetAll();
            this.GV_UserGroups.DataBind();
        }

        private void RefreshGV_Functionalities()
        {
            this.GV_Functionalities.DataSource = FunctionalityMngr.GetAll();
            this.GV_Functionalities.DataBind();
        }


        #region GV_Users

        protected void GV_Users_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // New users always get user_type 1 and the server's current time as created_on.
            // Missing text fields become "" and a missing active value becomes false.
            UserMngr.Insert(new user
            {
                active = Convert.ToBoolean(e.NewValues["active"]),
                created_on = DateTime.Now,
                description = e.NewValues["description"] == null ? "" : e.NewValues["description"].ToString(),
                first_name = e.NewValues["first_name"] == null ? "" : e.NewValues["first_name"].ToString(),
                last_name = e.NewValues["last_name"] == null ? "" : e.NewValues["last_name"].ToString(),
                password = e.NewValues["password"] == null ? "" : e.NewValues["password"].ToString(),
                user_type = 1,
                username = e.NewValues["username"] == null ? "" : e.NewValues["username"].ToString()
            });

            this.GV_Users.CancelEdit();
            RefreshGV_Users();
            e.Cancel = true;
        }
        
        protected void GV_Users_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            // The key comes from e.Keys. On update, created_on is set to the current time and
            // user_type is fixed at 1 again, so both are overwritten on every edit.
            UserMngr.Update(new user
            {
                user_id = Convert.ToInt32(e.Keys["user_id"]),
                active = Convert.ToBoolean(e.NewValues["active"]),
                created_on = DateTime.Now,
                description = e.NewValues["description"] == null ? "" : e.NewValues["description"].ToString(),
                first_name = e.NewValues["first_name"] == null ? "" : e.NewValues["first_name"].ToString(),
                last_name = e.NewValues["last_name"] == null ? "" : e.NewValues["last_name"].ToString(),
                password = e.NewValues["password"] == null ? "" : e.NewValues["password"].ToString(),
                user_type = 1,
                username = e.NewValues["username"] == null ? "" : e.NewValues["username"].ToString()
            });
            this.GV_Users.CancelEdit();
            RefreshGV_Users();
            e.Cancel = true;
        }
         
        protected void GV_Users_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            // Reads user_id from the deleted row's values (e.Values); a missing value converts to
            // 0.
            UserMngr.Delete(new user
            {
                user_id = Convert.ToInt32(e.Values["user_id"])
            });
            this.GV_Users.CancelEdit();
            RefreshGV_Users();
            e.Cancel = true;
        }

        protected void GV_Users_HtmlDataCellPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableDataCellEventArgs e)
        {
            // Puts the cell text in a title attribute so it shows as a tooltip, and gives a null
            // cell an empty title. The other two grids use the same rule.
            e.Cell.Attributes.Add("title", e.CellValue == null ? "" : e.CellValue.ToString());
        }

        protected void GV_Users_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewEditorEventArgs e)
        {
            // Editors of read-only columns lose their border, so in the edit form they read as
            // plain text.
            if (e.Column.ReadOnly)
            {
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }
        }

        #endregion

        #region GV_UserGroup

        protected void GV_UserGroups_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            UserGroupMngr.Insert(new user_group
            {
                user_group_name = e.NewValues["user_group_name"] == null ? "" : e.NewValues["user_group_name"].ToString(),
                user_group_description = e.NewValues["user_group_description"] == null ? "" : e.NewValues["user_group_description"].ToString()
            });

            this.GV_UserGroups.CancelEdit();
            RefreshGV_UserGroups();
            e.Cancel = true;
        }

        protected void GV_UserGroups_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            // As in the user grid, the group ID comes from e.Keys on update and from e.Values on
            // delete.
            UserGroupMngr.Update(new user_group
            {
                user_group_id = Convert.ToInt32(e.Keys["user_group_id"]),
                user_group_name = e.NewValues["user_group_name"] == null ? "" : e.NewValues["user_group_name"].ToString(),
                user_group_description = e.NewValues["user_group_description"] == null ? "" : e.NewValues["user_group_description"].ToString()
            });
            this.GV_UserGroups.CancelEdit();
            RefreshGV_UserGroups();
            e.Cancel = true;
        }

        protected void GV_UserGroups_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            UserGroupMngr.Delete(new user_group
            {
                user_group_id = Convert.ToInt32(e.Values["user_group_id"])
            });
            this.GV_UserGroups.CancelEdit();
            RefreshGV_UserGroups();
            e.Cancel = true;
        }

        protected void GV_UserGroups_HtmlDataCellPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableDataCellEventArgs e)
        {
            e.Cell.Attributes.Add("title", e.CellValue == null ? "" : e.CellValue.ToString());
        }

        protected void GV_UserGroups_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewEditorEventArgs e)
        {
            if (e.Column.ReadOnly)
            {
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }
        }

        #endregion

        #region GV_Functionalities Region

        protected void GV_Functionalities_RowInserting(object sender, DevExpress.Web.Data.ASPxDataInsertingEventArgs e)
        {
            // A missing functionality_key is stored as -1, not 0. A non-numeric key makes
            // Convert.ToInt32 throw a FormatException.
            FunctionalityMngr.Insert(new functionality
            {
                functionality_key = e.NewValues["functionality_key"] == null ? -1 : Convert.ToInt32(e.NewValues["functionality_key"]),
                functionality_description = e.NewValues["functionality_description"] == null ? "" : e.NewValues["functionality_description"].ToString()                
            });

            this.GV_Functionalities.CancelEdit();
            RefreshGV_Functionalities();            
            e.Cancel = true;
        }

        protected void GV_Functionalities_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
        {
            // Rows are keyed by functionality_id, while functionality_key is a separate editable
            // value. The group-rights callback below matches rows by functionality_key.
            FunctionalityMngr.Update(new functionality
            {
                functionality_id = Convert.ToInt32(e.Keys["functionality_id"]),
                functionality_key = e.NewValues["functionality_key"] == null ? -1 : Convert.ToInt32(e.NewValues["functionality_key"]),
                functionality_description = e.NewValues["functionality_description"] == null ? "" : e.NewValues["functionality_description"].ToString()                
            });

            this.GV_Functionalities.CancelEdit();
            RefreshGV_Functionalities();            
            e.Cancel = true;
        }

        protected void GV_Functionalities_RowDeleting(object sender, DevExpress.Web.Data.ASPxDataDeletingEventArgs e)
        {
            // Like the user grid, reads functionality_id from e.Values.
            FunctionalityMngr.Delete(new functionality
            {
                functionality_id = Convert.ToInt32(e.Values["functionality_id"])
            });

            this.GV_Functionalities.CancelEdit();
            RefreshGV_Functionalities();            
            e.Cancel = true;
        }

        protected void GV_Functionalities_HtmlDataCellPrepared(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewTableDataCellEventArgs e)
        {
            e.Cell.Attributes.Add("title", e.CellValue == null ? "" : e.CellValue.ToString());
        }
        
        protected void GV_Functionalities_CellEditorInitialize(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewEditorEventArgs e)
        {
            if (e.Column.ReadOnly)
            {
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }
        }

        #endregion

        #region Slogovi - GV_UserGroup

        /// <summary>
        /// Handles two client messages for the groups grid. "FocusedUserChanged#&lt;userId&gt;"
        /// rebuilds the selection to show that user's memberships, and
        /// "SelectionChanged#&lt;userId&gt;#&lt;groupId&gt;#&lt;checked&gt;" saves one checkbox
        /// change. The FocusedUserChanged test runs first, and a parameter containing neither word
        /// does nothing.
        /// </summary>
        protected void GV_UserGroups_CustomCallback(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewCustomCallbackEventArgs e)
        {            
                if (e.Parameters.ToString().Contains("FocusedUserChanged"))
                {
                    // Index 1 is the text after the first '#': "FocusedUserChanged#12" gives 12. A
                    // parameter with no '#' part throws IndexOutOfRangeException.
                    int iFocusedChanged = Convert.ToInt32(e.Parameters.ToString().Split('#')[1]);

                    List<spUserInGroupGetByUserID_Result> list = UserInGroupMngr.GetAllByUserID(iFocusedChanged);

                    // Group IDs are compared as strings, so each grid row's user_group_id is
                    // converted with ToString before the lookup.
                    List<string> selectedKeys = new List<string>();
                    for (int x = 0; x <= list.Count - 1; x++)
                    {                        
                        selectedKeys.Add(list[x].user_group_id.ToString());
                    }

                    // Clearing first unticks groups the user is not in. Then each row whose
                    // user_group_id is in the membership list is ticked: memberships {2, 5} tick
                    // exactly the rows with IDs 2 and 5.
                    this.GV_UserGroups.Selection.UnselectAll();
                    for (int i = 0; i <= this.GV_UserGroups.VisibleRowCount - 1; i++)
                    {
                        if (selectedKeys.Contains(this.GV_UserGroups.GetRowValues(i, "user_group_id").ToString()))
                        {
                            this.GV_UserGroups.Selection.SelectRow(i);
                        }
                    }

                }
                else if (e.Parameters.ToString().Contains("SelectionChanged"))
                {
                    // For example, "SelectionChanged#12#5#true" adds user 12 to group 5, and the
                    // same with "false" removes it. Convert.ToBoolean accepts "true" or "false" in
                    // any case and throws on any other text.
                    int iChangedUserID = Convert.ToInt32(e.Parameters.ToString().Split('#')[1]);
                    int iChangedUserGroupID = Convert.ToInt32(e.Parameters.ToString().Split('#')[2]);
                    bool bChecked = Convert.ToBoolean(e.Parameters.ToString().Split('#')[3]);
                    // Each tick is written immediately; memberships have no separate save step.
                    if (bChecked)
                    {
                        //foregin key check will check if user or usergroup exists
                        UserInGroupMngr.InsertByUserIDUserGroupID(iChangedUserID, iChangedUserGroupID);
                    }
                    else if (!bChecked)
                    {
                        //foregin key check will check if user or usergroup exists
                        UserInGroupMngr.DeleteByUserIDUserGroupID(iChangedUserID, iChangedUserGroupID);
                    }
                }            
        }       

        #endregion

        #region Slogovi - GV_Functionality

        /// <summary>
        /// Uses the same protocol for the functionalities grid.
        /// "FocusedGroupChanged#&lt;groupId&gt;" ticks the group's allowed functionalities, and
        /// "SelectionChanged#&lt;groupId&gt;#&lt;functionalityId&gt;#&lt;checked&gt;" grants or
        /// revokes one right.
        /// </summary>
        protected void GV_Functionalities_CustomCallback(object sender, DevExpress.Web.ASPxGridView.ASPxGridViewCustomCallbackEventArgs e)
        {           
            if (e.Parameters.ToString().Contains("FocusedGroupChanged"))
            {
                int iFocusedChanged = Convert.ToInt32(e.Parameters.ToString().Split('#')[1]);

                // get allowed functionalities
                List<spAccessRightGetByUserGroupID_Result> list = AccessRightMngr.GetAllByUserGroupID(iFocusedChanged);

                List<string> selectedKeys = new List<string>();
                for (int x = 0; x <= list.Count - 1; x++)
                {
                    // Access rights are matched on functionality_key: a row is ticked when its
                    // functionality_key equals a key granted to the group, whatever its
                    // functionality_id.
                    selectedKeys.Add(list[x].functionality_key.ToString());
                }

                // Clears the selection before re-ticking, so rights the focused group lacks appear
                // unticked.
                this.GV_Functionalities.Selection.UnselectAll();
                for (int i = 0; i <= this.GV_Functionalities.VisibleRowCount - 1; i++)
                {                    
                    if (selectedKeys.Contains(this.GV_Functionalities.GetRowValues(i, "functionality_key").ToString()))
                    {
                        this.GV_Functionalities.Selection.SelectRow(i);
                    }
                }

            }
            else if (e.Parameters.ToString().Contains("SelectionChanged"))
            {
                // For example, "SelectionChanged#3#8#false" revokes right 8 from group 3. The
                // third part is passed on unchanged as the functionality argument.
                int iChangedUserGroupID = Convert.ToInt32(e.Parameters.ToString().Split('#')[1]);
                int iChangedFunctionalityID = Convert.ToInt32(e.Parameters.ToString().Split('#')[2]);
                bool bChecked = Convert.ToBoolean(e.Parameters.ToString().Split('#')[3]);
                if (bChecked)
                {
                    //foregin key check will check if user or usergroup exists
                    AccessRightMngr.InsertByUserGroupIDFunctionalityID(iChangedUserGroupID, iChangedFunctionalityID);
                }
                // delete - otkazivanje prava
                else if (!bChecked)
                {
                    //foregin key check will check if user or usergroup exists
                    AccessRightMngr.DeleteByUserGroupIDFunctionalityID(iChangedUserGroupID, iChangedFunctionalityID);
                }
            }                             
        }

        #endregion
    }
}
