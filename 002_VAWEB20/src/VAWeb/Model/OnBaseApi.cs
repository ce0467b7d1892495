/*
 * Groups the payload types for an upload service under one outer class. The first is a new
 * document that includes dokumentDatei. The second has the same fields without dokumentDatei. The
 * third is a revision of an existing document, addressed by dokumentHandle. All three carry a list
 * of name and value attributes.
 */
using System.Collections.Generic;

namespace Model
{
    public class OnBaseDocUpload
    {
        public class OnBaseDokument
        {
            public string dokumentTyp { get; set; }
            public string dokumentDatum { get; set; }
            public string dateiTyp { get; set; }
            public string bpNummer { get; set; }
            public string personNummer { get; set; }
            public string dokumentDatei { get; set; }
            public string ReferenceId { get; set; }
            public List<attribute> attributes { get; set; }
        }
        /// <summary>
        /// This nested attribute shadows Model.attribute inside the outer class, so every
        /// List&lt;attribute&gt; here means fieldname and fieldvalue pairs, not Tag and Value. Its
        /// only constructor requires both values.
        /// </summary>
        public class attribute 
        {
            public string fieldname { get; set; }
            public string fieldvalue { get; set; }
            public attribute(string fname, string fvalue) 
            {
                fieldname = fname;
                fieldvalue = fvalue;
            }
        }
        public class OnBaseDokumentFileUpload
        {
            public string dokumentTyp { get; set; }
            public string dokumentDatum { get; set; }
            public string dateiTyp { get; set; }
            public string bpNummer { get; set; }
            public string personNummer { get; set; }
            public List<attribute> attributes { get; set; }
        }
        public class OnBaseDokument_Revision
        {
            public string dokumentHandle { get; set; }
            public string dateiTyp { get; set; }
            public string dokumentDatei	 { get; set; }
            public string dokumentDatum	 { get; set; }
            public string dokumentTyp { get; set; }
            public string comment { get; set; }
            public List<attribute> attributes { get; set; }

        }

    }
}
