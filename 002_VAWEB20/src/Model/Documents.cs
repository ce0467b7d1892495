/*
 * Declares six named values with fixed numbers 0 through 5, so stored or transmitted numbers keep
 * mapping to the same member.
 */
namespace Model
{
    public enum Erstellungsart
    {
        DokumentBearbeiten = 0,
        DokumentSpäterBearbeiten = 1,
        DokumentAlsPDF = 2,
        DokumentAlsPDFArchivieren = 3,
        DokumentPreview = 4,
        ErstellungInOffice = 5
    }
}
