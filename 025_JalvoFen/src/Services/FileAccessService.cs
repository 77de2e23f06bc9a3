/*
 * Stores the app's cached lists and per-item data as encrypted text through IFileStorageService.
 * Each public Save/Retrieve pair maps to a fixed file name, or to a per-item name inside a fixed
 * subfolder. All of them pass through the shared SaveData and RetrieveDataFromDisk overloads,
 * which encrypt with AES before writing and decrypt after reading, using a key derived from the
 * keychain's "EncryptionKey" value. Saves and deletes are serialized through one lock object;
 * reads are not. Errors in these helpers are reported to IAnalytics and swallowed, so callers
 * never see exceptions from storage or encryption, only missing or undecrypted data.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using JalvoFen.Interfaces;
using JalvoFen.IOC;

namespace JalvoFen.Services
{
    public class FileAccessService : IFileAccessService
    {
        /// <summary>
        /// These names are shared by the save, retrieve and ClearAllData paths; changing one means
        /// data already stored under the old name is no longer read or cleared.
        /// </summary>
        private const string ReportListFileName = "ReportList";
        private const string MostRecentReportListFileName = "MostRecentReportList";
        private const string FavoriteReportListFileName = "FavoriteReportList";
        private const string AlertListFileName = "AlertList";
        private const string ContentTagListFolderName = "ContentTagList";
        private const string ReportCommentsFolderName = "ReportCommentsData";
        private const string ReportEventsFolderName = "ReportEventsData";
        private const string ContentTagAlertsFolderName = "ContentTagAlertsFolderName";
        private const string MixedTagDataFolderName = "MixedTagData";
        private const string AssetListFileName = "AssetList";
        private const string MostRecentAssetListFileName = "MostRecentAssetList";
        private const string FavoriteAssetListFileName = "FavoriteAssetList";
        /// <summary>
        /// Makes saves and deletes on this instance run one at a time; retrievals take no lock.
        /// </summary>
        private object lockObject;
        private IAnalytics analytics;
        private IFileStorageService fileStorageService;
        /// <summary>
        /// Cached on first use by GetRootFolder.
        /// </summary>
        private string platformName;
        private IKeyChainService keyChainService;

        /// <summary>
        /// Only analytics is injected. The file storage and keychain services are resolved from the
        /// container, so the container must be built before this constructor runs.
        /// </summary>
        public FileAccessService(IAnalytics analytics)
        {
            this.analytics = analytics;
            this.fileStorageService = IOCManager.Container.Resolve<IFileStorageService>();
            this.keyChainService = IOCManager.Container.Resolve<IKeyChainService>();
            lockObject = new object();
        }

        /// <summary>
        /// Covers every name constant in this class. It builds paths under GetRootFolder and calls
        /// File and Directory directly. Each delete handles its own errors, so one failed delete is
        /// tracked and the rest still run.
        /// </summary>
        public void ClearAllData()
        {
            this.DeleteFileIfExist(FileAccessService.MostRecentReportListFileName);
            this.DeleteFileIfExist(FileAccessService.ReportListFileName);
            this.DeleteFileIfExist(FileAccessService.AlertListFileName);
            this.DeleteFileIfExist(FileAccessService.FavoriteReportListFileName);

            this.DeleteFolderIfExist(FileAccessService.ContentTagListFolderName);
            this.DeleteFolderIfExist(FileAccessService.ReportCommentsFolderName);
            this.DeleteFolderIfExist(FileAccessService.ReportEventsFolderName);
            this.DeleteFolderIfExist(FileAccessService.ContentTagAlertsFolderName);
            this.DeleteFolderIfExist(FileAccessService.MixedTagDataFolderName);
            this.DeleteFileIfExist(FileAccessService.AssetListFileName);
            this.DeleteFileIfExist(FileAccessService.MostRecentAssetListFileName);
            this.DeleteFileIfExist(FileAccessService.FavoriteAssetListFileName);
        }

        public void SaveReportList(string reportListJson)
        {
            this.SaveData(FileAccessService.ReportListFileName, reportListJson);
        }

        public async Task<string> RetrieveReportListFromDisk()
        {
            return await this.RetrieveDataFromDisk(FileAccessService.ReportListFileName);
        }

        public void SaveAssetList(string assetList)
        {
            this.SaveData(FileAccessService.AssetListFileName, assetList);
        }

        public async Task<string> RetrieveAssetListFromDisk()
        {
            return await this.RetrieveDataFromDisk(FileAccessService.AssetListFileName);
        }

        public void SaveMostRecentReportList(string mostRecentReportList)
        {
            this.SaveData(FileAccessService.MostRecentReportListFileName, mostRecentReportList);
        }

        public async Task<string> RetrieveMostRecentReportListFromDisk()
        {
            return await this.RetrieveDataFromDisk(FileAccessService.MostRecentReportListFileName);
        }

        public void SaveMostRecentAssetList(string mostRecentAssetList)
        {
            this.SaveData(FileAccessService.MostRecentAssetListFileName, mostRecentAssetList);
        }

        public void SaveAlertList(string alertListJson)
        {
            this.SaveData(FileAccessService.AlertListFileName, alertListJson);
        }

        public async Task<string> RetrieveAlertListFromDisk()
        {
            return await this.RetrieveDataFromDisk(FileAccessService.AlertListFileName);
        }

        public void SaveMixedData(string contentId, string mixedDataJson)
        {
            this.SaveData(contentId, mixedDataJson, FileAccessService.MixedTagDataFolderName);
        }

        public async Task<string> RetrieveMixedDataFromDisk(string contentId)
        {
            return await this.RetrieveDataFromDisk(contentId, FileAccessService.MixedTagDataFolderName);
        }

        public void SaveFavoriteReportList(string favoriteReportList)
        {
            this.SaveData(FileAccessService.FavoriteReportListFileName, favoriteReportList);
        }

        public async Task<string> RetrieveFavoriteReportListFromDisk()
        {
            return await this.RetrieveDataFromDisk(FileAccessService.FavoriteReportListFileName);
        }

        public void SaveFavoriteAssetList(string favoriteAssetList)
        {
            this.SaveData(FileAccessService.FavoriteAssetListFileName, favoriteAssetList);
        }

        public async Task<string> RetrieveFavoriteAssetListFromDisk()
        {
            return await this.RetrieveDataFromDisk(FileAccessService.FavoriteAssetListFileName);
        }

        /// <summary>
        /// Per-tag files get a suffix: tag "Plant.Line1" is stored as "Plant.Line1.comments" in the
        /// ReportCommentsData folder. Events use ".events" in their own folder, so the two never
        /// collide.
        /// </summary>
        public void SaveTagCommentsData(string tagFQN, string tagCommentsDataJson)
        {
            this.SaveData(tagFQN + ".comments", tagCommentsDataJson, FileAccessService.ReportCommentsFolderName);
        }

        public async Task<string> RetrieveTagCommentsFromDisk(string tagForComment)
        {
            return await this.RetrieveDataFromDisk(tagForComment + ".comments", FileAccessService.ReportCommentsFolderName);
        }

        public void SaveTagEventsData(string tagFQN, string tagEventsDataJson)
        {
            this.SaveData(tagFQN + ".events", tagEventsDataJson, FileAccessService.ReportEventsFolderName);
        }

        public async Task<string> RetrieveTagEventsFromDisk(string tagForEvents)
        {
            return await this.RetrieveDataFromDisk(tagForEvents + ".events", FileAccessService.ReportEventsFolderName);
        }

        public void SaveContentTagList(string contentId, string contentTagListJson)
        {
            this.SaveData(contentId, contentTagListJson, FileAccessService.ContentTagListFolderName);
        }

        public async Task<string> RetrieveContentTagListFromDisk(string contentId)
        {
            return await this.RetrieveDataFromDisk(contentId, FileAccessService.ContentTagListFolderName);
        }

        public void SaveContentTagAlerts(string contentId, string contentTagAlertsJson)
        {
            this.SaveData(contentId, contentTagAlertsJson, FileAccessService.ContentTagAlertsFolderName);
        }

        public async Task<string> RetrieveContentTagAlertsFromDisk(string contentId)
        {
            return await this.RetrieveDataFromDisk(contentId, FileAccessService.ContentTagAlertsFolderName);
        }

        /// <summary>
        /// Encryption happens inside the lock. Any failure in encryption or storage is tracked and
        /// the call returns normally, so callers cannot tell that a save failed.
        /// </summary>
        protected virtual void SaveData(string fileName, string jsonData)
        {
            lock (lockObject)
            {
                try
                {
                    var encryptedjsonData = this.EncryptString(jsonData);
                    fileStorageService.SaveData(fileName, encryptedjsonData);
                }
                catch (Exception ex)
                {
                    this.analytics.TrackException(ex, "FileAccessService.SaveData");
                }
            }
        }

        /// <summary>
        /// Returns decrypted text when storage has non-blank content, and returns blank or null
        /// content as read. If the storage call throws, it returns null. If decryption throws, it
        /// returns the raw stored text; for example, text containing commas is not valid Base64, so
        /// it comes back exactly as stored.
        /// </summary>
        protected virtual async Task<string> RetrieveDataFromDisk(string fileName)
        {
            string jsonData = null;
            try
            {
                jsonData = await fileStorageService.RetrieveDataFromDisk(fileName);
                if (!string.IsNullOrWhiteSpace(jsonData))
                {
                    var dataTorReturn = this.DecryptString(jsonData);
                    return dataTorReturn;
                }
            }
            catch (Exception ex)
            {
                this.analytics.TrackException(ex, "FileAccessService.RetrieveDataFromDisk");
            }

            return jsonData;
        }

        /// <summary>
        /// Same as the two-argument SaveData, but writes into subFolderName. It is private and not
        /// virtual, so subclasses that override SaveData do not intercept subfolder saves.
        /// </summary>
        private void SaveData(string fileName, string jsonData, string subFolderName)
        {
            lock (lockObject)
            {
                try
                {
                    var encryptedjsonData = this.EncryptString(jsonData);
                    fileStorageService.SaveData(fileName, encryptedjsonData, subFolderName);
                }
                catch (Exception ex)
                {
                    this.analytics.TrackException(ex, "FileAccessService.SaveData In Sub Folder");
                }
            }
        }

        /// <summary>
        /// Starts from the Documents folder. On the "APPLE" platform it goes up one level into the
        /// sibling Library folder, giving .../Documents/../Library. Only the delete helpers use
        /// this path.
        /// </summary>
        private string GetRootFolder()
        {
            var folderName = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            if (string.IsNullOrWhiteSpace(this.platformName))
            {
                this.platformName = IOCManager.Container.Resolve<IPlatformInformation>().PlatformName;
            }

            if (this.platformName == "APPLE")
            {
                folderName = Path.Combine(folderName, "..", "Library");
            }

            return folderName;
        }

        /// <summary>
        /// Mirrors the single-file RetrieveDataFromDisk, including its null, blank and raw-text
        /// returns, for a file inside subFolderName.
        /// </summary>
        private async Task<string> RetrieveDataFromDisk(string fileName, string subFolderName)
        {
            string jsonData = null;
            try
            {
                jsonData = await fileStorageService.RetrieveDataFromDisk(fileName, subFolderName);
                if (!string.IsNullOrWhiteSpace(jsonData))
                {
                    var dataTorReturn = this.DecryptString(jsonData);
                    return dataTorReturn;
                }
            }
            catch (Exception ex)
            {
                this.analytics.TrackException(ex, "FileAccessService.RetrieveDataFromDisk");
            }

            return jsonData;
        }

        private void DeleteFileIfExist(string fileName)
        {
            lock (lockObject)
            {
                try
                {
                    var filePath = Path.Combine(this.GetRootFolder(), fileName);
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                }
                catch (Exception ex)
                {
                    this.analytics.TrackException(ex, "FileAccessService.DeleteFileIfExist");
                }
            }
        }

        private void DeleteFolderIfExist(string folderName)
        {
            lock (lockObject)
            {
                try
                {
                    var forderPath = Path.Combine(this.GetRootFolder(), folderName);
                    if (Directory.Exists(forderPath))
                    {
                        // The recursive delete also removes every per-item file inside the folder.
                        Directory.Delete(forderPath, true);
                    }
                }
                catch (Exception ex)
                {
                    this.analytics.TrackException(ex, "FileAccessService.DeleteFolderIfExist");
                }
            }
        }

        /// <summary>
        /// Reverses EncryptString: it Base64-decodes, derives the same key and IV from the keychain
        /// password and the fixed salt, and decodes the result as UTF-16 text. It blocks on the
        /// keychain read.
        /// </summary>
        private string DecryptString(string cipherText)
        {
            var password = this.keyChainService.RetrieveKeyChainValue("EncryptionKey").GetAwaiter().GetResult();
            // Base64 output never contains spaces, so this only changes input whose '+' characters
            // were turned into spaces before reaching here.
            cipherText = cipherText.Replace(" ", "+");
            var fullCipher = Convert.FromBase64String(cipherText);
            using (var aesAlg = System.Security.Cryptography.Aes.Create())
            {
                var key = new System.Security.Cryptography.Rfc2898DeriveBytes(password, new byte[] { 0x53, 0x41, 0x4c, 0x54, 0x5f, 0x50, 0x4c, 0x41, 0x43, 0x45, 0x48, 0x4f, 0x4c });
                // Key and IV come from one derived byte stream in this order: the first 32 bytes
                // are the AES-256 key and the next 16 are the IV. EncryptString must take them in
                // the same order, or decryption fails.
                aesAlg.Key = key.GetBytes(32);
                aesAlg.IV = key.GetBytes(16);
                using (var msDecrypt = new MemoryStream())
                {
                    using (var csDecrypt = new System.Security.Cryptography.CryptoStream(msDecrypt, aesAlg.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Write))
                    {
                        csDecrypt.Write(fullCipher, 0, fullCipher.Length);
                        // Closing flushes the final block and strips padding before the bytes are
                        // read. MemoryStream.ToArray still works after the CryptoStream closes the
                        // stream.
                        csDecrypt.Close();
                    }

                    cipherText = Encoding.Unicode.GetString(msDecrypt.ToArray());
                }
            }

            return cipherText;
        }

        private string EncryptString(string encryptString)
        {
            var password = this.keyChainService.RetrieveKeyChainValue("EncryptionKey").GetAwaiter().GetResult();
            byte[] fullCipher;

            // Encoding.Unicode is UTF-16 with two bytes per character: "ab" becomes 4 bytes, AES
            // pads that to one 16-byte block, and Base64 turns the block into 24 characters.
            var clearBytes = Encoding.Unicode.GetBytes(encryptString);
            using (var encryptor = System.Security.Cryptography.Aes.Create())
            {
                // Uses the same password and salt as DecryptString, which is what lets stored text
                // be read back.
                var pdb = new System.Security.Cryptography.Rfc2898DeriveBytes(password, new byte[] { 0x53, 0x41, 0x4c, 0x54, 0x5f, 0x50, 0x4c, 0x41, 0x43, 0x45, 0x48, 0x4f, 0x4c });
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);
                using (var ms = new MemoryStream())
                {
                    using (var cs = new System.Security.Cryptography.CryptoStream(ms, encryptor.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write))
                    {
                        cs.Write(clearBytes, 0, clearBytes.Length);
                        // Close must come before ms.ToArray, or the last padded block is missing
                        // from the output.
                        cs.Close();
                    }

                    fullCipher = ms.ToArray();
                    encryptString = Convert.ToBase64String(fullCipher);
                }
            }

            return encryptString;
        }
    }
}
