/*
 * Holds the metadata for generating one document: addresses, participants, signature and dispatch
 * flags, office options, the creation mode and a table of document values. Most fields are strings
 * with no default; logo starts empty and erstelling_in_office starts false.
 */
using System.Data;

namespace Model
{
    

    public class clsdocgendata
    {
        public string bezeichnung { get; set; }
        public string dokumenttypnr { get; set; }
        public string partnernr { get; set; }
        public string inhaberadresse { get; set; }
        public string zustelladresse { get; set; }
        public string anrede { get; set; }
        public string postzustellung { get; set; }
        public string dokumentdatum { get; set; }
        public string ersteller { get; set; }
        public string zustaendigkube { get; set; }
        public string zustaendigmitarbeiter { get; set; }
        public bool frormularOhneUnterschrift { get; set; }
        public string unterschriftLinks { get; set; }
        public string unterschriftRehts { get; set; }
        public bool digitaleunterschrift { get; set; }
        public string team { get; set; }
        public string verantwortlich { get; set; }
        public string status { get; set; }
        public bool versandstrasse_moeglich { get; set; }
        public string logo { get; set; } = "";
        public bool erstelling_in_office { get; set; } = false;
        /// <summary>
        /// An enum property defaults to its zero value, so an unset erstellungsart is
        /// Erstellungsart.DokumentBearbeiten.
        /// </summary>
        public Erstellungsart erstellungsart { get; set; }
        public DataTable dokumentwerte { get; set; }
}
}
