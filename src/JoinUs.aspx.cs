/*
 * Public page where a visitor asks to join. The callback composes a plain-text mail from the form
 * fields and sends it over SMTP configured in appSettings. The result reaches the client through
 * the cp_ResultMessage JS property.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;


namespace BibliotekaWeb
{
    public partial class JoinUs : BasePagePublic
    {

        protected void Page_Load(object sender, EventArgs e)
        {

            // Adds the property with an empty value so client script can read it on every render,
            // even before any callback has run; the check keeps it from being added twice.
            if (!cbpSendRequest.JSProperties.ContainsKey("cp_ResultMessage"))
            {
                cbpSendRequest.JSProperties.Add("cp_ResultMessage", "");
            }


        }

        protected void cbpSendRequest_Callback(object sender, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
        {
                // The recipient comes from the request_mailto app setting.
                var message = new System.Net.Mail.MailMessage("requests@mail.example",System.Configuration.ConfigurationManager.AppSettings["request_mailto"]);                
                message.Subject = "Lumora Biblioteka request";

                message.Body = "Ime i prezime: " + txtPrezimeIme.Text + System.Environment.NewLine +
                        "Ustanova: " + txtUstanova.Text + System.Environment.NewLine +
                        "Adresa: " + txtAdresa.Text + System.Environment.NewLine +
                        "Poštanski broj: " + txtPostanskiBroj.Text + System.Environment.NewLine +
                        "Mjesto: " + txtMjesto.Text + System.Environment.NewLine +
                        "Telefon: " + txtTelefon.Text + System.Environment.NewLine +
                        "Email: " + txtEmail.Text + System.Environment.NewLine +
                        "Web: " + txtWeb.Text + System.Environment.NewLine +
                        "Napomena: " + txtNapomena.Text + System.Environment.NewLine;

                var SMTPClient = new System.Net.Mail.SmtpClient(ConfigurationManager.AppSettings["smtp_host"]);
                SMTPClient.UseDefaultCredentials = false;
                // Convert.ToInt32 gives 0 for a missing smtp_port setting, and Convert.ToBoolean
                // gives false for a missing smtp_ssl setting.
                SMTPClient.Port = Convert.ToInt32(ConfigurationManager.AppSettings["smtp_port"]);
                SMTPClient.EnableSsl = Convert.ToBoolean(ConfigurationManager.AppSettings["smtp_ssl"]);

                System.Net.NetworkCredential credentials = new System.Net.NetworkCredential();
                credentials.UserName = "<smtp-username>";
                credentials.Password = "<smtp-password>";
                // Default credentials are switched off above, so these explicit credentials are
                // the ones used to authenticate.
                SMTPClient.Credentials = credentials;

                // Both the message and the client are disposed after sending. If Send throws, the
                // property below is never set to sent.
                using (message)
                using (SMTPClient)
                    SMTPClient.Send(message);
                cbpSendRequest.JSProperties["cp_ResultMessage"] = "sent";
        }

        
    }
}
