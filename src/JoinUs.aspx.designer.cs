namespace BibliotekaWeb
{

    public partial class JoinUs
    {
        protected global::System.Web.UI.WebControls.Literal litPridruziteSe;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblImePrezime;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtPrezimeIme;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblUstanova;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtUstanova;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblAdresa;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtAdresa;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblPostanskiBroj;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtPostanskiBroj;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblMjesto;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtMjesto;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblTelefon;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtTelefon;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblEmail;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtEmail;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblWeb;
        protected global::DevExpress.Web.ASPxEditors.ASPxTextBox txtWeb;
        protected global::DevExpress.Web.ASPxEditors.ASPxLabel lblNapomena;
        protected global::DevExpress.Web.ASPxEditors.ASPxMemo txtNapomena;
        protected global::DevExpress.Web.ASPxEditors.ASPxHyperLink hlSendRequest;
        protected global::DevExpress.Web.ASPxCallbackPanel.ASPxCallbackPanel cbpSendRequest;
    }
}
