/*
 * Declares saving a JSON string under a file name and reading it back, within an optional
 * subfolder.
 */
using System.Threading.Tasks;

namespace JalvoFen.Interfaces
{
    public interface IFileStorageService
    {
        void SaveData(string fileName, string jsonData, string subFolderName = null);

        Task<string> RetrieveDataFromDisk(string fileName, string subFolderName = null);
    }
}
