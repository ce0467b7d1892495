using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace DocTester.Tests
{
    // A page of the running site as a browser holds it: its HTML and its form's fields, posted back with the pressed button.
    public class WebForm
    {
        static readonly HttpClient http = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/") };

        readonly string page;
        readonly Dictionary<string, string> fields = new Dictionary<string, string>();

        public string Html { get; }

        WebForm(string page, string html)
        {
            this.page = page;
            Html = html;
            foreach (Match input in Regex.Matches(html, "<input[^>]*>"))
            {
                string name = Attribute(input.Value, "name");
                // Submit inputs are left out so that only the button given to Press is posted as
                // pressed.
                if (name != null && Attribute(input.Value, "type") != "submit")
                    fields[name] = Attribute(input.Value, "value") ?? "";
            }
        }

        public static async Task<WebForm> Open(string page)
        {
            HttpResponseMessage response = await http.GetAsync(page);
            Assert200(response);
            return new WebForm(page, await response.Content.ReadAsStringAsync());
        }

        static void Assert200(HttpResponseMessage response)
        {
            Xunit.Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        }

        static string Attribute(string tag, string name)
        {
            // Only double-quoted attributes after whitespace are found. The value is HTML-decoded,
            // and a missing attribute gives null.
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        string Name(string id)
        {
            // Controls in the master page's MainContent placeholder post under this prefixed name,
            // so callers pass the bare control ID.
            return "ctl00$MainContent$" + id;
        }

        // A field's value by its control ID, as the page holds it.
        public string this[string id]
        {
            get { return fields[Name(id)]; }
            set { fields[Name(id)] = value; }
        }

        public string FrameSource
        {
            // The src of the first iframe. With no iframe, the empty match gives null.
            get { return Attribute(Regex.Match(Html, "<iframe[^>]*>").Value, "src"); }
        }

        public async Task<WebForm> Press(string button)
        {
            // The fields are copied, so pressing leaves this form unchanged. The button's posted
            // name tells the page which button was pressed.
            Dictionary<string, string> form = new Dictionary<string, string>(fields) { [Name(button)] = button };
            HttpResponseMessage response = await http.PostAsync(page, new FormUrlEncodedContent(form));
            Assert200(response);
            return new WebForm(page, await response.Content.ReadAsStringAsync());
        }
    }
}
