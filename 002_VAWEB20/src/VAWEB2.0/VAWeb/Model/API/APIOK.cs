/*
 * Holds a success reply as five strings, among them documentid and a file value.
 */
namespace Model
{
    public class APIOK
    {
        public string code { get; set; } 
        public string status { get; set; }
        public string message { get; set; }
        public string documentid { get; set; }
        public string file { get; set; }
    }
}
