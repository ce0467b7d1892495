/*
 * Holds one serienbrief job: template and archive settings, signer and team ids, date fields,
 * window layout sizes, status integers, the dsempfaenger DataSet, barcode settings, image strings
 * and merge values. Most scalars default to 0 or "", and aktiv defaults to true. filename,
 * dsempfaenger, DocValues and barcode_zusatz start null.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace Model
{
    public class serienbrief
    {
        public int serienbriefnr { get; set; } = 0;
        public string filename { get; set; }
        public string bezeichnung { get; set; } = "";
        public int verantwortlich { get; set; } = 0;
        public int postzustellung { get; set; } = 0;
        /// <summary>
        /// Each DateTime default is evaluated when the instance is built. dokumentdatum,
        /// archivdatum, termin, erstellt_am and mutiert_am therefore take the local time of
        /// construction and may differ by a few ticks.
        /// </summary>
        public DateTime dokumentdatum { get; set; } = DateTime.Now;
        public int zustaendig { get; set; } = 0;
        public int unterschriftlinks { get; set; } = 0;
        public int unterschriftrechts { get; set; } = 0;
        /// <summary>
        /// ohne_unterschrift and faksimile_unterschrfit hold the text "False" by default, while
        /// ohneunterschrift and faksimile below are ints starting at 0. Nothing here keeps the two
        /// forms in step.
        /// </summary>
        public string ohne_unterschrift { get; set; } = "False";
        public string faksimile_unterschrfit { get; set; } = "False";
        public int team { get; set; } = 0;
        public DateTime archivdatum { get; set; } = DateTime.Now;
        public DateTime termin { get; set; } = DateTime.Now;
        public string bemerkung { get; set; } = "";
        public DateTime erstellt_am { get; set; } = DateTime.Now;
        public DateTime mutiert_am { get; set; } = DateTime.Now;
        public int mutierer { get; set; } = 0;
        public bool aktiv { get; set; } = true;
        public int status { get; set; } = 0;
        public int dokumenttypnr { get; set; } = 0;
        public DataSet dsempfaenger { get; set; }
        public int windowwidth { get; set; } = 0;
        public int windowheight { get; set; } = 0;
        public int treewidth { get; set; } = 0;
        public int fehlerhaft { get; set; } = 0;
        public int inBearbeitung { get; set; } = 0;
        public int erstellt { get; set; } = 0;
        public int gedruckt { get; set; } = 0;
        public int bestaetigt { get; set; } = 0;
        public int ausgeloest { get; set; } = 0;
        public int bldossier { get; set; } = 0;
        public int vertrag { get; set; } = 0;
        public int ppfaktura { get; set; } = 0;
        public int officevorlagenr { get; set; } = 0;
        public string VorlageBase64 { get; set; } = "";
        public string img_unterschriftlinks { get; set; }= "";
        public string img_unterschrfitrechts { get; set; } = "";
        public string img_faktura { get; set; } = "";
        public List<clsDocValue> DocValues { get; set; }
        public int barcode_height { get; set; } = 0;
        public int barcode_width { get; set; } = 0;
        public int barcode_top { get; set; } = 0;
        public int barcode_left { get; set; } = 0;
        public int barcode_horizontal { get; set; } = 0;
        public string barcode_font { get; set; } = "";
        /// <summary>
        /// barcode_fontsize is a string here but an int in clsDocData, so values moved between the
        /// two need parsing or formatting.
        /// </summary>
        public string barcode_fontsize { get; set; } = "";
        public string barcode_textposition { get; set; } = "";
        public string barcode_zusatz { get; set; }
        public string barcode_type { get; set; } = "";
        public string barcode_content { get; set; } = "";
        public string barcode_text { get; set; } = "";
        public int toapproval { get; set; } = 0;
        public int approved { get; set; } = 0;
        public int approval1 { get; set; } = 0;
        public int approval2 { get; set; } = 0;
        public int faksimile { get; set; } = 0;
        public int ohneunterschrift { get; set; } = 0;
    }
}
