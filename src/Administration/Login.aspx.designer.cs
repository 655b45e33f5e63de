namespace BibliotekaWeb.Administration
{
    public partial class Login
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxCallbackPanel.ASPxCallbackPanel cbpLogin;
        protected global::DevExpress.Web.ASPxRoundPanel.ASPxRoundPanel rpLogin;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lbl_UserCaption;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txt_UserName;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lbl_PasswordCaption;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txt_Password;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btn_LogIn;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblError;
    }
}
