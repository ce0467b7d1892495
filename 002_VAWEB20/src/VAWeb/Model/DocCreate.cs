/*
 * Defines the request for creating a single document: dispatch and result options, template and
 * partner numbers, signer ids, flags and three lists of content. Every scalar is a string,
 * including option-like fields such as PrintLogo, so consumers compare text. Only VersandDirekt,
 * VersandOption and GASAdresse default to ""; the rest and all lists start null.
 */
using System.Collections.Generic;

namespace Model
{
    public class DocCreate
    {

        public string Versandstrasse { get; set; } 
        public string VersandDirekt { get; set; } = "";
        public string VersandOption { get; set; } = "";
        public string GASAdresse { get; set; } = "";
        public string ResultOnDoc { get; set; }
        public string ResultSender { get; set; }
        public string ResultFileType { get; set; }
        public string ConfirmationMail { get; set; }
        public string ConfirmationMailAddress { get; set; }
        public string VorlagenTypID { get; set; }
        public string Paket { get; set; }
        public string PartnerNr { get; set; }
        public string PersonNr { get; set; }
        public string TGNrErsteller { get; set; }
        public string TGNrVerantwortlich { get; set; }
        public string TGNrUnterschriftLinks { get; set; }
        public string TGNrUnterschriftRechts { get; set; }
        public string OhneUnterschrift { get; set; }
        public string FaksimileUnterschrift { get; set; }
        public string PrintLogo { get; set; }
        public string Dokumentdatum { get; set; }
        public string Bezeichnung { get; set; }
        public string Herkunftsapplikation { get; set; }
        public string OnDocSignCheck { get; set; }
        public string Reference { get; set; }
        public List<attribute> APIValues { get; set; }
        public List<textreplace> TextToReplace { get; set; }
        /// <summary>
        /// Listen nests two levels: the request holds a list of Listen, and each Listen holds a
        /// list of Liste rows, each with a list name, placeholder, tag and value.
        /// </summary>
        public List<Listen> Listen { get; set; }
    }
    public class Liste
    {
        public string Listname { get; set; }
        public string Placeholder { get; set; }
        public string Tag { get; set; }
        public string Value { get; set; }
    }
    public class Listen
    {
        public List<Liste> Liste { get; set; }
    }

    /// <summary>
    /// Each attribute pairs a Tag with a Value and a Type, all strings.
    /// </summary>
    public class attribute
    {
        public string Tag { get; set; }
        public string Value { get; set; }
        public string Type { get; set; }
    }

    public class textreplace
    {
        public string TextToFind { get; set; }
        public string TextToReplace { get; set; }
    }


    /// <summary>
    /// JsonTable holds rows as string-keyed dictionaries with object values, so each value's
    /// runtime type depends on what filled it.
    /// </summary>
    public class JsonTable
    {
        public List<Dictionary<string, object>> Listen { get; set; }
    }
}
