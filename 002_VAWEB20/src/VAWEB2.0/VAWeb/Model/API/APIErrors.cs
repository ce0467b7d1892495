/*
 * Carries an error as five flat text fields, so even the status arrives as a string.
 */
namespace Model
{
    public class APIErrorSimple
    {
        public string code { get; set; }
        public string status { get; set; }
        public string message { get; set; }
        public string traceid { get; set; }
        public string field { get; set; }
    }
}
