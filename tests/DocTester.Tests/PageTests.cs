/*
 * Exercises the running site through WebForm: pages render inside the master layout, Load and Save
 * move JSON in the hfJson field under a key, and the PDF button fills the page's frame or shows
 * the error. Presses return new forms, so each press posts the fields of the form it was called
 * on.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace DocTester.Tests
{
    public class PageTests
    {
        [Theory]
        [InlineData("Default.aspx", "<h2>Test script</h2>")]
        [InlineData("About.aspx", "<h2>About</h2>")]
        [InlineData("Contact.aspx", "<h2>Contact</h2>")]
        public async Task EachPageOpensThroughTheMasterWithItsOwnContent(string page, string content)
        {
            WebForm form = await WebForm.Open(page);
            Assert.Contains("<h1>DocTester</h1>", form.Html);
            Assert.Contains("<a href=\"Contact.aspx\">Contact</a>", form.Html);
            Assert.Contains(content, form.Html);
        }

        [Fact]
        public async Task LoadReadsProvDokumentsThenTestScriptsAndLeavesUnknownKeysEmpty()
        {
            WebForm form = await WebForm.Open("Default.aspx");
            form["txtKey"] = "PROV-1";
            Assert.Equal("{\"Bezeichnung\":\"Provisional letter\",\"APIValues\":[]}", (await form.Press("btnLoad"))["hfJson"]);
            form["txtKey"] = "SCRIPT-1";
            Assert.Equal("{\"Bezeichnung\":\"Test script letter\"}", (await form.Press("btnLoad"))["hfJson"]);
            // A stale value is planted first, so the test shows that Load clears hfJson for an
            // unknown or empty key rather than leaving the posted value.
            foreach (string key in new[] { "NO-SUCH-KEY", "" })
            {
                form["txtKey"] = key;
                form["hfJson"] = "{\"stale\":true}";
                Assert.Equal("", (await form.Press("btnLoad"))["hfJson"]);
            }
        }

        [Fact]
        public async Task SaveInsertsThenUpdatesAndLoadShowsTheLatest()
        {
            WebForm form = await WebForm.Open("Default.aspx");
            // A fresh key per run means the first Save meets a key that holds nothing yet, even on
            // reruns.
            form["txtKey"] = "SAVE-" + Guid.NewGuid().ToString("N");
            // The second JSON is over 5000 characters, more than the 4000 a non-MAX NVARCHAR can
            // hold, so the round trip covers long values.
            string longJson = "{\"Bezeichnung\":\"" + new string('x', 5000) + "\"}";
            foreach (string json in new[] { "{\"Bezeichnung\":\"First\"}", longJson })
            {
                form["hfJson"] = json;
                await form.Press("btnSave");
                // Emptied before Load, so the asserted value can only come back from the server.
                form["hfJson"] = "";
                Assert.Equal(json, (await form.Press("btnLoad"))["hfJson"]);
            }
        }

        [Fact]
        public async Task PdfShowsTheGeneratedDocumentThenTheErrorForInvalidJson()
        {
            WebForm form = await WebForm.Open("Default.aspx");
            form["hfJson"] = "{\"Bezeichnung\":\"Kontoauszug 2026\",\"APIValues\":[{\"Tag\":\"Anrede\",\"Value\":\"Herr\"},{\"Tag\":\"Betrag\",\"Value\":\"12.50\"}]}";
            form = await form.Press("btnPdf");
            string source = form.FrameSource;
            const string prefix = "data:application/pdf;base64,";
            Assert.StartsWith(prefix, source);
            // Latin-1 maps each byte to one character, so the PDF's literal strings can be
            // searched as text.
            string pdf = Encoding.Latin1.GetString(Convert.FromBase64String(source.Substring(prefix.Length)));
            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("(Bezeichnung: Kontoauszug 2026)", pdf);
            Assert.Contains("(Betrag = 12.50)", pdf);

            form["hfJson"] = "not json";
            form = await form.Press("btnPdf");
            Assert.Equal("about:blank", form.FrameSource);
            Assert.Contains("(400) Bad Request", form.Html);
        }
    }
}
