namespace BibliotekaWeb.Administration
{
    public partial class ReportViewer
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DevExpress.XtraReports.Web.ReportToolbar ReportToolbar1;
        protected global::DevExpress.XtraReports.Web.ReportViewer ReportViewer1;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl ppcParameters;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel1;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel2;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit dtOd;
        protected global::DevExpress.Web.ASPxEditors.ASPxDateEdit dtDo;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div2;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnCancel;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div1;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton btnOK;
        protected global::DevExpress.Web.ASPxPopupControl.ASPxPopupControl ppcPrmTitlesList;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel ASPxLabel3;
        protected global::DevExpress.Web.ASPxEditors.ASPxComboBox cbNaslov;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div3;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton ASPxButton1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div4;
        protected global::DevExpress.Web.ASPxEditors.ASPxButton ASPxButton2;
        protected global::DevExpress.Web.ASPxHiddenField.ASPxHiddenField hf;
        protected global::BibliotekaWeb.Administration.UserControls.TimeoutControl TimeoutControl1;
    }
}
