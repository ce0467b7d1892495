/*
 * Models a request that creates several documents at once. Shared dispatch and confirmation
 * options sit on DokumentCreate. Per-document data sits in each APIDokument of its Dokumente list:
 * template, signers, merge values and a PDFDoc string. APIDokumentResult returns an id with a
 * document string, and CLMDocItem holds one item's name, tag, value and layout strings.
 */
using System.Collections.Generic;

namespace Model
{

    public class DokumentCreate
    {
        public string Versandstrasse { get; set; }
        public string VersandDirekt { get; set; } = "";
        public string VersandVerantwortlich { get; set; }
        public string VersandOption { get; set; } = "";
        public string GASAdresse { get; set; } = "";
        /// <summary>
        /// GASCouvert is the only option here with a non-empty default, and it keeps that value
        /// until a caller overwrites it.
        /// </summary>
        public string GASCouvert { get; set; } = "C5mini";
        public string ResultOnDoc { get; set; }
        public string ResultSender { get; set; }
        public string ResultFileType { get; set; }
        public string ConfirmationMail { get; set; }
        public string ConfirmationMailAddress { get; set; }
        public string Herkunftsapplikation { get; set; }
        public string OnDocSignCheck { get; set; }
        public string Paketbezeichnung { get; set; }
        public string Reference { get; set; }
        public List<APIDokument> Dokumente { get; set; }
    }

    public class APIDokument
    {
        /// <summary>
        /// DokumentID starts as "" rather than null.
        /// </summary>
        public string DokumentID { get; set; } = "";
        public string VorlagenTypID { get; set; }
        public string PartnerNr { get; set; }
        public string TGNrErsteller { get; set; }
        public string TGNrVerantwortlich { get; set; }
        public string TGNrUnterschriftLinks { get; set; }
        public string TGNrUnterschriftRechts { get; set; }
        public string UnterschriftLinksGeprueft { get; set; }
        public string UnterschriftRechtsGeprueft { get; set; }
        public string OhneUnterschrift { get; set; }
        public string FaksimileUnterschrift { get; set; }
        public string PrintLogo { get; set; }
        public string Dokumentdatum { get; set; }
        public string Bezeichnung { get; set; }
        public List<attribute> APIValues { get; set; }
        public List<textreplace> TextToReplace { get; set; }
        public string PDFDoc { get; set; }
    }

    public class APIDokumentResult
    {
        public string dokumentid { get; set; }
        public string dokument { get; set; }
    }

    public class CLMDocItem
    {
        /// <summary>
        /// These are public fields, not properties, so code that reflects over properties alone
        /// does not see them; position and size are kept as strings.
        /// </summary>
        public string itemname;
        public string itemtag;
        public string itemvalue;
        public string doclinkname;
        public string type;
        public string field;
        public string bmstart;
        public string bmend;
        public string top;
        public string left;
        public string width;
        public string height;
        public string tablevalues;
        public string format;
        /// <summary>
        /// done is the only non-string member and starts false for each new item.
        /// </summary>
        public bool done = false;
}
}
