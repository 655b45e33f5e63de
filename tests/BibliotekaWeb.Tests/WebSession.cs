using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Npgsql;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BibliotekaWeb.Tests
{
    /// <summary>
    /// A browser-like session against the started site: keeps cookies, and posts the last page's
    /// form back with its hidden and filled-in fields, as a browser would.
    /// </summary>
    public class WebSession
    {
        public const string Site = "http://127.0.0.1:8080/";
        public readonly CookieContainer Cookies = new CookieContainer();
        readonly HttpClient client;
        public string Html = "";
        public Uri Url;
        public HttpResponseMessage Response;

        public WebSession()
        {
            client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies });
            client.Timeout = TimeSpan.FromMinutes(3);
        }

        public string Get(string path)
        {
            return Read(client.GetAsync(new Uri(new Uri(Site), path)).Result);
        }

        /// <summary>
        /// Posts the current page's form as __doPostBack(target, argument) does; fields are given
        /// by the end of their names (e.g. "txtLogin") and override what the page holds.
        /// </summary>
        public string PostBack(string target, string argument, params string[] fields)
        {
            var form = Fields();
            for (int i = 0; i + 1 < fields.Length; i += 2)
                form[Name(fields[i])] = fields[i + 1];
            form["__EVENTTARGET"] = target == null ? "" : Name(target);
            form["__EVENTARGUMENT"] = argument ?? "";
            return Read(client.PostAsync(Url, new FormUrlEncodedContent(form)).Result);
        }

        /// <summary>The full name (UniqueID) of the form field or postback target ending in id.</summary>
        public string Name(string id)
        {
            if (id.Contains("$")) return id;
            var m = Regex.Match(Html, "[\"']([\\w$]+\\$" + Regex.Escape(id) + ")[\"']");
            return m.Success ? m.Groups[1].Value : id;
        }

        /// <summary>What a browser would post from the current page's form.</summary>
        public Dictionary<string, string> Fields()
        {
            var form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input[^>]*>", RegexOptions.IgnoreCase))
            {
                string type = Attr(m.Value, "type") ?? "text", name = Attr(m.Value, "name");
                if (name == null || type == "submit" || type == "image" || type == "button") continue;
                if ((type == "checkbox" || type == "radio") && !m.Value.Contains("checked")) continue;
                form[name] = WebUtility.HtmlDecode(Attr(m.Value, "value") ?? (type == "checkbox" ? "on" : ""));
            }
            foreach (Match m in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            foreach (Match m in Regex.Matches(Html, "<select[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                var selected = Regex.Match(m.Groups[2].Value, "<option[^>]*selected[^>]*value=\"([^\"]*)\"|<option[^>]*value=\"([^\"]*)\"[^>]*selected");
                if (selected.Success) form[m.Groups[1].Value] = selected.Groups[1].Value + selected.Groups[2].Value;
            }
            return form;
        }

        static string Attr(string tag, string name)
        {
            var m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value : null;
        }

        string Read(HttpResponseMessage response)
        {
            Response = response;
            Url = response.RequestMessage.RequestUri;
            Html = response.Content.ReadAsStringAsync().Result;
            return Html;
        }

        /// <summary>Signs in through the administration login page.</summary>
        public static WebSession Admin(string user = "admin", string password = "admin")
        {
            var web = new WebSession();
            web.Get("Administration/Login.aspx");
            web.PostBack("cbpLogin", "", "txt_UserName", user, "txt_Password", password);
            return web;
        }

        /// <summary>The first column of the first row of a query on the site's database.</summary>
        public static object Sql(string sql, params object[] values)
        {
            using (var con = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["BibliotekaWebConnectionString"].ConnectionString))
            using (var cmd = new NpgsqlCommand(sql, con))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("p" + i, values[i]);
                con.Open();
                return cmd.ExecuteScalar();
            }
        }
    }
}
