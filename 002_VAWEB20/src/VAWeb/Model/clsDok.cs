/*
 * Bundles one document string with its type, extension and name. The only constructor requires all
 * four strings, which remain settable afterwards.
 */
namespace Model
{
    public class clsdok
    {
        public clsdok(string dokument, string doktype, string extension, string dokumentname)
        {
            this.dokument = dokument;
            this.doktype = doktype;
            this.extension = extension;
            this.dokumentname = dokumentname;
        }
        public string dokument { get; set; }
        public string doktype { get; set; }
        public string extension { get; set; }
        public string dokumentname { get; set; }

    }
}
