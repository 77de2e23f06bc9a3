/*
 * Copies a SQLite database file bundled in the app's assets into the app's personal folder and
 * opens connections to it, and is registered as the Xamarin.Forms dependency for ISQLite. Both
 * methods rebuild the shared path fields before use, so neither depends on the other having run.
 * GetConnection copies only when no file exists yet, while updateDB always overwrites the local
 * file with the asset copy.
 */
using RALTEVO.Droid;
using SQLite;
using System.IO;
using Xamarin.Forms;

[assembly: Dependency(typeof(Android_SQLite))]
namespace RALTEVO.Droid
{
    public class Android_SQLite : ISQLite
    {
        private string dbName = "dtc.db";

        /// <summary>
        /// A database file already at the path is kept as it is, with any changes made to it, and a
        /// new connection is opened on every call.
        /// </summary>
        public SQLiteConnection GetConnection()
        {
            // DB파일 경로
            folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            SQLiteConnection connection = null;
            strDbPath = Path.Combine(folderPath, dbName);
            if (!File.Exists(strDbPath))
            {// assets 에있는 DB파일 읽어들여서 복사
                using (BinaryReader br = new BinaryReader(Android.App.Application.Context.Assets.Open(dbName)))
                using (BinaryWriter bw = new BinaryWriter(new FileStream(strDbPath, FileMode.Create)))
                {
                    byte[] buffer = new byte[2048];
                    int length = 0;
                    // Read returns 0 once the asset stream is exhausted, ending the loop, and only
                    // length bytes are written, so the last partial chunk is not padded.
                    while ((length = br.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        bw.Write(buffer, 0, length);
                    }
                }
            }
            connection = new SQLiteConnection(strDbPath);
            return connection;
        }

        private string strDbPath;
        private string folderPath;

        /// <summary>
        /// FileMode.Create truncates any existing file, so every call replaces the local database
        /// with the asset copy.
        /// </summary>
        public void updateDB()
        {
            // DB파일 경로
            folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            strDbPath = Path.Combine(folderPath, dbName);
            SQLiteConnection connection = new SQLiteConnection(strDbPath);
            // assets 에 있는 DB파일 읽어들여서 복사
            using (BinaryReader br = new BinaryReader(Android.App.Application.Context.Assets.Open(dbName)))
            using (BinaryWriter bw = new BinaryWriter(new FileStream(strDbPath, FileMode.Create)))
            {
                byte[] buffer = new byte[2048];
                int length = 0;
                while ((length = br.Read(buffer, 0, buffer.Length)) > 0)
                {
                    bw.Write(buffer, 0, length);
                }
            }
        }
    }
}
