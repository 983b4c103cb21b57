/*
 * Eight file-type choices numbered 0 to 7; AllFile is the zero default.
 */
namespace Bing
{
    public enum DialogFilterContents
    {
        AllFile = 0,
        MdbFile = 1,
        CsvFile = 2,
        ExeFile = 3,
        LzhFile = 4,
        ZipFile = 5,
        XlsFile = 6,
        AUCFile = 7,
    }
}
