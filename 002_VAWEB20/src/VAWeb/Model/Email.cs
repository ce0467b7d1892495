/*
 * Holds three strings for a mail: empfaenger, betreff and message.
 */
namespace Model
{
    public class EMail
    {
        public string empfaenger { get; set; }
        public string betreff { get; set; }
        public string message { get; set; }
    }
}
