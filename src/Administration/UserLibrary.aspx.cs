/*
 * Links users to libraries through two grids: GV_Users lists users, and GV_UserLibraries lists
 * libraries whose selected rows mark the libraries of one user. Page_Init binds both grids on each
 * request, so callbacks find rows already loaded. The client sends GV_UserLibraries custom
 * callbacks whose parameters are split on '#'. "FocusedUserChanged#userId" resets the selection to
 * the user's stored libraries. "SelectionChanged#userId#libraryId#true|false" inserts or deletes
 * one user–library link through UserInLibraryMngr.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxGridView;
using BibliotekaWeb.BLL;
using BibliotekaWeb.Administration;

namespace BibliotekaWeb.Administration
{
    public partial class UserLibrary : BasePage
    {
        #region GV_Users

        protected void Page_Load(object sender, EventArgs e)
        {
            DevExpress.Web.ASPxClasses.ASPxWebControl.RegisterUtilsScript(this.Page);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // Binding on every request, postbacks included, gives both grids their rows before
            // their callbacks run.
            RefreshGV_Users();
            RefreshGV_UserLibraries();
        }

        private void RefreshGV_Users()
        {
            GV_Users.DataSource = UserMngr.GetAll();
            GV_Users.DataBind();
        }

        protected void GV_Users_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
        {
            e.Cell.Attributes.Add("title", (e.CellValue == null ? "" : e.CellValue.ToString()));
        }

        protected void GV_Users_CellEditorInitialize(object sender, ASPxGridViewEditorEventArgs e)
        {
            if (e.Column.ReadOnly)
            {
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }
        }

        #endregion

        #region GV_UserLibraries

        /// <summary>
        /// The combo box columns get their item lists before the grid is bound, so their values can
        /// be looked up in those lists.
        /// </summary>
        private void RefreshGV_UserLibraries()
        {
            // Setting the dropdown columns' DataSource
            (GV_UserLibraries.Columns["ID_GRUPE"] as GridViewDataComboBoxColumn).PropertiesComboBox.DataSource = LibraryGroupMngr.GetAll();
            (GV_UserLibraries.Columns["ID_KANTONA"] as GridViewDataComboBoxColumn).PropertiesComboBox.DataSource = CantonMngr.GetAll();

            // Setting the grid's DataSource
            GV_UserLibraries.DataSource = KorisniciMngr.GetAll();
            GV_UserLibraries.DataBind();
        }

        protected void GV_UserLibraries_HtmlDataCellPrepared(object sender, ASPxGridViewTableDataCellEventArgs e)
        {
            e.Cell.Attributes.Add("title", (e.CellValue == null ? "" : e.CellValue.ToString()));
        }

        protected void GV_UserLibraries_CellEditorInitialize(object sender, ASPxGridViewEditorEventArgs e)
        {
            if (e.Column.ReadOnly)
            {
                e.Editor.Border.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            }
        }

        protected void GV_UserLibraries_CustomCallback(object sender, ASPxGridViewCustomCallbackEventArgs e)
        {
            int userId;

            // The branch is picked by Contains, not equality, and this check runs first.
            if (e.Parameters.ToString().Contains("FocusedUserChanged"))
            {
                // For "FocusedUserChanged#7" the split gives ["FocusedUserChanged","7"], so userId
                // is 7; a missing or non-numeric part throws.
                userId = Convert.ToInt32(e.Parameters.ToString().Split('#')[1]);

                var lstUserInLibraries = UserInLibraryMngr.GetAllByUserID(userId);
                List<string> lstID_BIBLIOTEKE = new List<string>();
                // Library ids are kept as strings so they can be compared with the grid values
                // turned to strings below.
                for (int i = 0; i <= lstUserInLibraries.Count - 1; i++)
                {
                    lstID_BIBLIOTEKE.Add(lstUserInLibraries[i].ID_BIBLIOTEKE.ToString());
                }
                // The previous user's selection is cleared first, so only libraries linked to this
                // user end up selected.
                GV_UserLibraries.Selection.UnselectAll();
                // Each visible row whose ID_BIBLIOTEKE appears in the user's list is selected.
                for (int i = 0; i <= GV_UserLibraries.VisibleRowCount - 1; i++)
                {
                    if (lstID_BIBLIOTEKE.Contains(GV_UserLibraries.GetRowValues(i, "ID_BIBLIOTEKE").ToString()))
                    {
                        GV_UserLibraries.Selection.SelectRow(i);
                    }
                }
            }
            else if (e.Parameters.ToString().Contains("SelectionChanged"))
            {
                // For "SelectionChanged#7#42#true", userId is 7, libraryId is "42" and selected is
                // true.
                userId = Convert.ToInt32(e.Parameters.ToString().Split('#')[1]);
                string libraryId = e.Parameters.ToString().Split('#')[2];
                bool selected = Convert.ToBoolean(e.Parameters.ToString().Split('#')[3]);

                // Convert.ToBoolean accepts "true" or "false" in any case and throws on other
                // text; true adds the link and false removes it.
                if (selected)
                {
                    UserInLibraryMngr.InsertByUserIDLibraryID(userId, libraryId);
                }
                else if (!selected)
                {
                    UserInLibraryMngr.DeleteByUserIDLibraryID(userId, libraryId);
                }
            }
        }

        #endregion
    }
}
