using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Util;
using Java.Lang;
using JalvoFen.Interfaces;

namespace JalvoFen.Droid.Services
{
    public class FileStorageService : IFileStorageService
    {
        /// <summary>
        /// Reads the whole file as text in 1 KB chunks. A missing file gives an empty string, not
        /// an error. subFolderName is not used.
        /// </summary>
        public Task<string> RetrieveDataFromDisk(string fileName, string subFolderName)
        {
            StringBuffer stringbuffer = new StringBuffer(string.Empty);
            var path = System.IO.Path.Combine(GetRootFolder(), fileName);

            if (System.IO.File.Exists(path))
            {
                var aFile = new Java.IO.File(path);
                using (Java.IO.FileInputStream fin = new Java.IO.FileInputStream(aFile))
                {
                    byte[] data = new byte[1024];
                    int read;
                    while ((read = fin.Read(data)) != -1)
                    {
                        // Each chunk is decoded on its own, so a multi-byte character split across
                        // a 1024-byte boundary may decode wrongly.
                        stringbuffer.Append((Java.Lang.Object)new String(data, 0, read));
                    }
                }

                return Task.FromResult(stringbuffer.ToString());
            }
            else
            {
                return Task.FromResult(string.Empty);
            }
        }

        /// <summary>
        /// Writes to the app's private files folder, the same folder RetrieveDataFromDisk reads
        /// from. The text is encoded as ASCII, so non-ASCII characters do not survive. The file is
        /// written and closed before it returns, so a read that follows finds it.
        /// </summary>
        public void SaveData(string fileName, string jsonData, string subFolderName)
        {
            var context = Android.App.Application.Context;
            using (var fileOutputStream = context.OpenFileOutput(fileName, FileCreationMode.Private))
            {
                fileOutputStream.Write(Encoding.ASCII.GetBytes(jsonData));
            }
        }

        private string GetRootFolder()
        {
            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        }
    }
}
