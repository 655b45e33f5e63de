/*
 * Derives a 20-character serial, in four dash-separated groups of five, from workstation, module
 * name, owner and MAC text. The callback stores each derived serial together with the session
 * user's id. FGenerateSerial is static and depends only on its inputs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;


using BibliotekaWeb.BLL;
using BibliotekaWeb.ObjectModel;
using BibliotekaWeb;

namespace BibliotekaWeb
{
    public partial class GenerateSerial : BasePage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
           
        }
        protected void cbpSerial_Callback(object sender, DevExpress.Web.ASPxClasses.CallbackEventArgsBase e)
        {
            txtSerial.Text =FGenerateSerial(txtWorkstation.Text, "BIBLIOTEKA", txtAppOwner.Text, txtMAC.Text);

            // A blank input yields "0", so this length test stores only full 23-character serials.
            if (txtSerial.Text.Length > 8)
                SerialMngr.Insert(new generated_serials()
                {
                    app_owner = txtAppOwner.Text,
                    date = DateTime.Now,
                    modul = "BIBLIOTEKA",
                    serial = txtSerial.Text,
                    user_id = Convert.ToInt32(Session["uid"]),
                    workstation = txtWorkstation.Text,

                });
        }
        public static string FGenerateSerial(string workstation, string modul, string appowner, string macadress)
        {
            if (workstation.Trim() == "" || modul.Trim() == "" || appowner.Trim() == "" || macadress.Trim() == "")
                return "0";

            string buffer = workstation + modul + appowner + macadress;

            //clean symbols
            string szResult = buffer;
            // Removes each character that is neither a letter nor a digit. Replace drops all
            // copies of that character at once, so repeats of it are harmless.
            for (int i = 0; i < buffer.Length; i++)
            {
                if (!char.IsDigit(buffer[i]) && !char.IsLetter(buffer[i]))
                    szResult = szResult.Replace(Convert.ToString(buffer[i]), "");
            }
            // Every O and o is removed as well, so the serial never contains that letter.
            szResult = szResult.Replace("O", "");
            szResult = szResult.Replace("o", "");

            buffer = szResult.ToUpper();

            //make 400 chars
            while (buffer.Length <= 400)
            {
                // Doubling continues while the length is 400 or less, so a 30-character string
                // grows to 60, 120, 240 and then 480 before it is cut to 400.
                buffer += buffer;
            }
            buffer = buffer.Substring(0, 400);

            string serial = "";
            // Steps of 21 over 400 characters pick indices 0, 21, … 399, which is exactly 20
            // characters for the four five-character groups.
            for (int i = 0; i < 400; i = i + 21)
            {
                serial += buffer[i];
            }
            return (serial.Substring(0, 5) + "-" +
                    serial.Substring(5, 5) + "-" +
                    serial.Substring(10, 5) + "-" +
                    serial.Substring(15, 5));
        }
    }
}
