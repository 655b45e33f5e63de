namespace BibliotekaWeb.Administration
{
    public partial class Users
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView GV_Users;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView GV_UserGroups;
        protected global::DevExpress.Web.ASPxGridView.ASPxGridView GV_Functionalities;
        protected global::BibliotekaWeb.Administration.UserControls.TimeoutControl TimeoutControl1;
    }
}
