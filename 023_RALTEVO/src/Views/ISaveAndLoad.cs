/*
 * Declares folder creation, CSV writing and file listing, with listed names and paths returned
 * through ref arrays.
 */
namespace RALTEVO.Views
{
    public interface ISaveAndLoad
    {
        bool MakeFolder(string strFolder);
        bool CreateCsvFile(string strFile, string strContent);
        bool ReadFileList(string strFoler, ref string[] strFileList, ref string[] strFilePath);
    }
}
