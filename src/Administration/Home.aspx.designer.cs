namespace BibliotekaWeb.Administration
{
    public partial class Home
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.Web.ASPxLoadingPanel.ASPxLoadingPanel loadingPanel;
        protected global::DevExpress.Web.ASPxEditors.ASPxImage ASPxImage1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Styles;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbSkins;
        protected global::System.Web.UI.WebControls.XmlDataSource XmlThemes;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblUser;
        protected global::System.Web.UI.WebControls.LinkButton lnkLogout;
        protected global::DevExpress.Web.ASPxSplitter.ASPxSplitter splMain;
        protected global::DevExpress.Web.ASPxSplitter.SplitterContentControl SplitterContentControl1;
        protected global::DevExpress.Web.ASPxNavBar.ASPxNavBar nbMain;
        protected global::DevExpress.Web.ASPxSplitter.SplitterContentControl SplitterContentControl2;
    }
}
