/*
 * Describes a dispatch package and its documents. Versandpaket holds package options, processing
 * state such as verified, handle and protokollid, and a list of Versanddokument entries, and it
 * can carry a serienbrief. A separate attribute class carries string metadata, with a fixed
 * Dokumenttyp default and every other value empty.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Model
{
   public class Versandpaket 
   {
        public string bezeichnung { get; set; }
        public string PaketNr { get; set; }
        public string Versandoption { get; set; }
        public string Mitteilung { get; set; }
        public string GAS { get; set; }
        public string GASAdresse { get; set; }
        public string GASSize { get; set; }
        public string ReferenceID { get; set; } = "";
        public bool verified { get; set; } = false;
        /// <summary>
        /// partnernr is an int here, while Versanddokument keeps Partnernr as a string, so copying
        /// between them needs a conversion.
        /// </summary>
        public int partnernr { get; set; } = 0; 
        public string handle { get; set; } = "";
        public bool send_onbase_doc { get; set; }
        public string finaldoc { get; set; } = "";
        public List<Versanddokument> Dokument { get; set; }
        /// <summary>
        /// sb and isSerienbrief are set independently; isSerienbrief stays false after sb is
        /// assigned unless a caller also sets it.
        /// </summary>
        public serienbrief sb { get; set; } = null;
        public bool isSerienbrief { get; set; } = false;
        public int protokollid { get; set; } = 0;
        public string bemerkung { get; set; } = "";
       
    }
    public class Versanddokument
    {
        /// <summary>
        /// The only constructor requires the id, name and partner number. dokument starts empty,
        /// and inteintragnr, a public field, starts at 0.
        /// </summary>
        public Versanddokument(string dokumentID, string bezeichnung, string partnernr)
        {
            DokumentID = dokumentID;
            Bezeichnung = bezeichnung;
            Partnernr = partnernr;
        }
        public string DokumentID { get; set; }
        public string dokument { get; set; } = "";
        public string Bezeichnung { get; set; }
        public string Partnernr { get; set; }
        public int inteintragnr = 0;
    }

    public class OnBase_Attributes
    {
        public string Dokumenttyp { get; set; } = "TECH Versandstrasse SendDoc";
        public string BPNummer { get; set; } = "";
        public string DocumentHandle { get; set; } = "";
        public string DistributionOption { get; set; } = "";
        public string GASCouvert { get; set; } = "";
        public string GASSize { get; set; } = "";
        public string Returnaddress { get; set; } = "";
        public string O2ODochandle { get; set; } = "";
        public string Status { get; set; } = "";
        public string ReferenceId { get; set; } = "";
    }
}
