// Stand-in for the document generator API: answers POST /API/DokumentGenerator on 127.0.0.1:5080.
// It takes a Model.DocCreate with the bearer token given on its command line and answers a Model.APIOK
// whose file is a one-page PDF that it writes itself from the request, in the standard Helvetica font.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Model;
using Newtonsoft.Json;

class DocGeneratorStub
{
    static void Main(string[] args)
    {
        string token = args[0];
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:5080/");
        listener.Start();
        Console.WriteLine("Document generator stand-in listening on 127.0.0.1:5080");
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            try
            {
                Answer(context, token);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            finally
            {
                context.Response.Close();
            }
        }
    }

    static void Answer(HttpListenerContext context, string token)
    {
        HttpListenerRequest request = context.Request;
        if (request.HttpMethod != "POST" || request.Url.AbsolutePath != "/API/DokumentGenerator")
        {
            Reply(context, 404, Failure("404", "No such API."));
            return;
        }
        if (request.Headers["Authorization"] != "Bearer " + token)
        {
            Reply(context, 401, Failure("401", "Missing or wrong bearer token."));
            return;
        }
        DocCreate doc;
        try
        {
            doc = JsonConvert.DeserializeObject<DocCreate>(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd());
        }
        catch (JsonException e)
        {
            Reply(context, 400, Failure("400", e.Message));
            return;
        }
        if (doc == null)
        {
            Reply(context, 400, Failure("400", "The body holds no DocCreate."));
            return;
        }
        List<string> lines = new List<string>
        {
            "Bezeichnung: " + doc.Bezeichnung,
            "VorlagenTypID: " + doc.VorlagenTypID,
            "PartnerNr: " + doc.PartnerNr
        };
        foreach (attribute value in doc.APIValues ?? new List<attribute>())
            lines.Add(value.Tag + " = " + value.Value);
        string documentid = Guid.NewGuid().ToString("N");
        Reply(context, 200, new APIOK { code = "200", status = "OK", message = "Document created", documentid = documentid, file = Convert.ToBase64String(Pdf(lines)) });
    }

    static APIErrorSimple Failure(string status, string message)
    {
        return new APIErrorSimple { code = "ERROR", status = status, message = message, traceid = Guid.NewGuid().ToString() };
    }

    static void Reply(HttpListenerContext context, int status, object body)
    {
        byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
        context.Response.StatusCode = status;
        context.Response.ContentType = "application/json";
        context.Response.ContentLength64 = data.Length;
        context.Response.OutputStream.Write(data, 0, data.Length);
    }

    // A PDF of one A4 page: catalog, pages, page, Helvetica (WinAnsi, so Latin-1 bytes) and the text stream.
    static byte[] Pdf(List<string> lines)
    {
        StringBuilder text = new StringBuilder("BT /F1 12 Tf 16 TL 50 790 Td\n");
        foreach (string line in lines)
            text.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
        text.Append("ET");
        string[] objects =
        {
            "<< /Type /Catalog /Pages 2 0 R >>",
            "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
            "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream"
        };
        StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
        List<int> offsets = new List<int>();
        for (int i = 0; i < objects.Length; i++)
        {
            offsets.Add(pdf.Length);
            pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
        }
        int xref = pdf.Length;
        pdf.Append("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
        foreach (int offset in offsets)
            pdf.Append(offset.ToString("D10") + " 00000 n \n");
        pdf.Append("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
        return Encoding.GetEncoding("iso-8859-1").GetBytes(pdf.ToString());
    }
}
