/*
 * Provides file helpers on external storage: creating a folder, writing CSV text into the raltevo
 * folder, and listing a folder's files. It is registered as the ISaveAndLoad dependency. Folder
 * creation and file writing catch any exception, show its message as a long toast and return
 * false. Listing catches nothing, so its errors reach the caller.
 */
using Android.Content;
using Android.Widget;
using RALTEVO.Droid;
using RALTEVO.Views;
using System;
using Xamarin.Forms;

[assembly: Dependency(typeof(SaveAndLoad))]
namespace RALTEVO.Droid
{
    public class SaveAndLoad : ISaveAndLoad
    {
        Context context = Android.App.Application.Context;

        /// <summary>
        /// Returns true both when the folder already existed and when it was just created.
        /// </summary>
        public bool MakeFolder(string stFolder)
        {
            try
            {
                // stFolder is appended without a separator, so it must start with "/", e.g.
                // "/raltevo".
                string path = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + stFolder;
                if (System.IO.Directory.Exists(path) == false)
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                return true;
            }
            catch (System.Exception ex)
            {
                Toast.MakeText(context, ex.Message, ToastLength.Long).Show();
                return false;
            }
        }

        public bool CreateCsvFile(string strFile, string strContent)
        {
            try
            {
                // The "raltevo" folder is not created here, so MakeFolder("/raltevo") has to run
                // first; otherwise the write throws and false is returned.
                string filePath = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + "/raltevo/" + strFile;
                // WriteAllText creates the file or overwrites an existing one with strContent.
                System.IO.File.WriteAllText(filePath, strContent);

                return true;
            }
            catch (System.Exception ex)
            {
                Toast.MakeText(context, ex.Message, ToastLength.Long).Show();
                return false;
            }
        }

        /// <summary>
        /// Both arrays are ref outputs. strFilePath always receives the full paths from
        /// Directory.GetFiles. strFileList is replaced only when at least one file is found. With
        /// an empty folder it keeps what the caller passed, and false is returned.
        /// </summary>
        public bool ReadFileList(string strFolder, ref string[] strFileList, ref string[] strFilePath)
        {
           
            string folderPath = Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + strFolder;
            strFilePath = System.IO.Directory.GetFiles(folderPath);
            
            if (strFilePath.Length != 0)
            {
                strFileList = new string[strFilePath.Length];

                for (int i = 0; i < strFilePath.Length; i++)
                {
                    // Example: "/storage/emulated/0/raltevo/a.csv" has its last '/' at 27, so
                    // removing 28 characters leaves "a.csv".
                    int nIndex = strFilePath[i].LastIndexOf('/');
                    // Only a slash past position 0 is skipped. One at position 0 leaves nIndex at
                    // 0, so that name keeps its leading slash.
                    if(nIndex > 0)
                    {
                        nIndex += 1;
                    }

                    strFileList[i] = strFilePath[i].Remove(0, nIndex);
                }

                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
