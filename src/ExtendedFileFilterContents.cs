/*
 * Same names and numbers as DialogFilterContents for 0 to 7, plus XML as 8.
 */
namespace Bing
{
    public enum ExtendedFileFilterContents
    {
        AllFile = 0,
        MdbFile = 1,
        CsvFile = 2,
        ExeFile = 3,
        LzhFile = 4,
        ZipFile = 5,
        XlsFile = 6,
        AUCFile = 7,
        XML = 8,
    }
}
