namespace BibliotekaWeb
{
    public partial class Default1
    {
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblUsername;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtLogin;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblPassword;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtPassword;
        protected global::DevExpress.Web.ASPxEditors.ASPxCaptcha ASPxCaptchaLogin;
        protected global::DevExpress.Web.ASPxEditors.ASPxHyperLink hlLogin;
        protected global::DevExpress.Web.ASPxCallbackPanel.ASPxCallbackPanel cbpLogin;
        protected global::DevExpress.Web.ASPxObjectContainer.ASPxObjectContainer ASPxObjectContainer3;
        protected global::DevExpress.Web.ASPxObjectContainer.ASPxObjectContainer ASPxObjectContainer4;
        protected global::DevExpress.Web.ASPxObjectContainer.ASPxObjectContainer ASPxObjectContainer2;
        protected global::DevExpress.Web.ASPxObjectContainer.ASPxObjectContainer ASPxObjectContainer1;
        protected global::System.Web.UI.WebControls.SqlDataSource ds_news;
        protected global::DevExpress.Web.ASPxNewsControl.ASPxNewsControl newsControl;
        protected global::System.Web.UI.WebControls.Literal litDownload;
    }
}
