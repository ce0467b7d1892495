/*
 * Gathers the settings for one document generation run in a single mutable object: header and
 * barcode layout, document metadata, approval integers, office and signature switches, and lists
 * of document values, macros and text replacements. Scalars carry defaults, while every list and
 * the DataTable start as null. The small classes below each hold one list entry.
 */
using System.Collections.Generic;
using System.Data;

namespace Model
{
    public class clsDocData
    {
        public bool Kopfzeile_generieren { get; set; } = false; 
        public string barcode_zusatz { get; set; } = "";
        /// <summary>
        /// Position and size are plain integers starting at 0; no range or unit is enforced here,
        /// so negative values pass through unchanged.
        /// </summary>
        public int barcode_top { get; set; } = 0;
        public int barcode_left { get; set; } = 0;
        public int barcode_width { get; set; } = 0;
        public int barcode_height { get; set; } = 0;
        public int barcode_horizontal { get; set; } = 0;
        /// <summary>
        /// Each new instance starts with a named barcode font at size 26, and with Arial at size 8
        /// for the Zusatz text.
        /// </summary>
        public string barcode_font { get; set; } = "Bar 25i c HR";
        public int barcode_fontsize { get; set; } = 26;
        public string Zusatz_Font { get; set; } = "Arial";
        public int Zusatz_FontSize { get; set; } = 8;

        //Beginn Barcode neu
        public string Dokumentid { get; set; }
        /// <summary>
        /// From here on, a property without an initializer starts null while one set to "" starts
        /// empty, so a check against "" does not catch an unset value.
        /// </summary>
        public string DokumenttypNr { get; set; }
        public string VorlageNr { get; set; }
        public string DokumentDatum { get; set; }
        public string Termin { get; set; }
        public string postzustellung { get; set; }
        public string Bezeichnung { get; set; }
        public string PartnerNr { get; set; }
        public string Ersteller { get; set; }
        public string Verantwortlich { get; set; }
        public string Zustaendig { get; set; }
        public string Zustaendig_Kube { get; set; }
        public string Team { get; set; }
        public string Unterschrift_Links { get; set; }
        public string Unterschrift_Rechts { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// These option-like values are strings rather than bools, so readers compare or parse the
        /// text.
        /// </summary>
        public string As_Faksimile { get; set; }
        public string Form_ohne_Unterschrift { get; set; }
        public string Lock { get; set; }
        public string barcode_type { get; set; } = "";
        public string barcode_content { get; set; } = "";
        public string barcode_text { get; set; } = "";
        public string barcode_formatn { get; set; } = "";
        public string Direct_to_Archive { get; set; }
        public List<clsav_authl_ref> avq_authl_ref { get; set; }
        public string zustelladresse { get; set; } = "";
        public string anrede { get; set; } = "";
        public string Result_as_PDF { get; set; }
        public string barcode_textposition { get; set; }
        public string barcode_kantenlaenge { get; set; }
        public bool Barcode { get; set; }


        //Ende Barcode neu
        public string UseEDOKA_Values { get; set; }
        /// <summary>
        /// The four approval integers default to 0; this class enforces no relation between them.
        /// </summary>
        public int toapprove { get; set; } = 0;
        public int approved { get; set; } = 0;
        public int approval1 { get; set; } = 0;  
        public int approval2 { get; set; } = 0;
        public bool PrintLogo { get; set; } = false;
        public bool Erstellung_in_Office { get; set; } = false;
        public string CompatibilityMode { get; set; } = "";
        public bool FillOffice { get; set; } = false;
        
        public bool signiert { get; set; } = false;
        public bool remove_signature { get; set; } = false;
        public bool sign { get; set; } = false;
        public bool AutomArchivierung { get; set; } = false;
        public List<clsDocValue> DocValues { get; set; }
        public List<clsDocMacro> DocMacros { get; set; }
        public List<clsNameVOrnameTM> VornameNameTextmarken { get; set; } 
        public DataTable dokumentwerte { get; set; }
        /// <summary>
        /// APIValues, TextToReplace and CLMDocItems reuse the request item types, so lists taken
        /// from a request can be assigned here without conversion.
        /// </summary>
        public List<attribute> APIValues { get; set; }
        public List<textreplace> TextToReplace { get; set; } 
        public List<CLMDocItem> CLMDocItems { get; set; }
        public string prefix { get; set; } = "";

    }
    public class clsav_authl_ref
    {
        public string auth_ref { get; set; }
    }
    public class clsNameVOrnameTM 
    { 
        public string TM { get; set; }
        public string FNKT { get; set; }
    }

    public class clsDocValue
    {
        /// <summary>
        /// used starts at 1 for each new value.
        /// </summary>
        public int used { get; set; } = 1;
        public string TMBeginn { get; set; }
        public string TMEnd { get; set; }
        public string FieldName { get; set; }
        public string Value { get; set; }
    }
    public class clsDocMacro
    {
        public string Name { get; set; }
        public string BookMark { get; set; }
    }
}
