/*
 * Lets a user load, save and preview JSON document scripts stored under a key typed into a text
 * box. Loading reads the JSON into a hidden field, first from ProvDokuments and then from
 * _OnDoc_API_TestScripts. Saving writes the hidden field back to the test-script table. The PDF
 * button posts the hidden field to the site's own DokumentGenerator endpoint and shows the
 * returned file in an embedded frame. The hidden field is the only state the three handlers share,
 * so Save and PDF act on whatever it holds at postback.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.IO;
using System.Data;
using System.Configuration;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Model;

namespace API_NetFrameWork_DocTester
{
    public partial class _Default : Page
    {
        /// <summary>
        /// This is read when the page object is built. If the edoka_dms entry is missing,
        /// construction fails before any handler runs.
        /// </summary>
        private string _connectionString = ConfigurationManager.ConnectionStrings["edoka_dms"].ConnectionString;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
        private void ResetPdf()
        {
            // Blanking the frame keeps an earlier PDF from being shown next to different JSON or
            // after a failed request.
            pdfFrame.Attributes["src"] = "about:blank";
        }

        protected void btnLoad_Click(object sender, EventArgs e)
        {
            ResetPdf();
            string json = "";

            using (SqlConnection conn = new SqlConnection(_connectionString))
            {
                using (SqlCommand cmd = new SqlCommand("SELECT JavaScriptObject FROM ProvDokuments WHERE ProvDokumentid = @key", conn))
                {
                    cmd.Parameters.AddWithValue("@key", txtKey.Text);
                    conn.Open();
                    // ExecuteScalar gives null only when no row matches, so json stays null and
                    // the fallback query runs. A matching row whose column is NULL still yields a
                    // non-null string and skips the fallback.
                    json = cmd.ExecuteScalar()?.ToString();
                }
            }
            // For example, a key found only in the test-script table misses here and is then read
            // from _OnDoc_API_TestScripts.
            if (json == null)
            {
                using (SqlConnection conn = new SqlConnection(_connectionString))
                {
                    using (SqlCommand cmd = new SqlCommand("SELECT JsonObjekt FROM _OnDoc_API_TestScripts WHERE id = @key", conn))
                    {
                        cmd.Parameters.AddWithValue("@key", txtKey.Text);
                        conn.Open();
                        json = cmd.ExecuteScalar()?.ToString();
                    }
                }

            }
            hfJson.Value = json;

        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            using (SqlConnection conn = new SqlConnection(_connectionString)) {
                using (SqlCommand cmd = new SqlCommand(@"
IF EXISTS (SELECT 1 FROM _OnDoc_API_TestScripts WHERE id = @key)
    UPDATE _OnDoc_API_TestScripts SET JsonObjekt =@json
    WHERE id = @key
ELSE
    INSERT INTO _OnDoc_API_TestScripts (id,JsonObjekt)
    VALUES (@key, @json)
", conn)) {
                    // The key is taken from the text box at save time. Editing it after loading
                    // stores the same JSON under the new key.
                    cmd.Parameters.AddWithValue("@key", txtKey.Text);
                    cmd.Parameters.AddWithValue("@json", hfJson.Value);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        protected void btnPdf_Click(object sender, EventArgs e)
        {
        try
	        {
                APIErrorSimple apiErr = new APIErrorSimple();
                APIOK apiOK = new APIOK();

                string json = hfJson.Value;
                // ContentLength must be the UTF-8 byte count, not the character count; a character
                // such as "ä" takes two bytes.
                byte[] postData = Encoding.UTF8.GetBytes(json);

                // A missing OwnHost or OwnToken setting throws here, and the outer catch reports
                // it in lblError.
                string ownHost = ConfigurationManager.AppSettings["OwnHost"].ToString();
                string ownURL = ownHost + "/API/DokumentGenerator";

                WebRequest request = WebRequest.Create(ownURL);
                request.ContentLength = postData.Length;
                request.ContentType = "application/json";
                request.Method = "POST";
                request.Headers["Authorization"] = "Bearer " + ConfigurationManager.AppSettings["OwnToken"].ToString();

                // POST-Daten senden
                using (Stream dataStream = request.GetRequestStream())
                {
                    // The whole body has to be written before GetResponse is called.
                    dataStream.Write(postData, 0, postData.Length);
                    dataStream.Close();

                    // Antwort verarbeiten
                    using (Stream responseStream = request.GetResponse().GetResponseStream())
                    using (StreamReader reader = new StreamReader(responseStream))
                    {
                        String strResponse= reader.ReadToEnd();
                        try
	                    {
                            apiOK = JsonConvert.DeserializeObject<APIOK>(strResponse);

                            // The file value is placed into a base64 PDF data URI, so the frame
                            // shows the document without a second request.
                            pdfFrame.Attributes["src"] = "data:application/pdf;base64," + apiOK.file;

                        }
                        
                        catch (Exception)
	                    {
                            // This runs only when the success shape cannot be parsed. If this
                            // parse also fails, the exception reaches the outer catch.
                            apiErr = JsonConvert.DeserializeObject<APIErrorSimple>(strResponse);
                        }

                    }
                }
	        }
	        catch (Exception ex)
	        {
	            // Errors from GetResponse, such as a non-success HTTP status, also land here. The
	            // message is HTML-encoded before it goes into the label.
	            ResetPdf();
	            lblError.Text = HttpUtility.HtmlEncode(ex.Message);
	        }
        }
    }
}
