/*
 * Shows the files in the app's local-data "log" folder in a list and lets the user delete one or
 * all of them, open one in a LogChart page, or share one. Each time the page appears,
 * updateLogList reloads both fields through ReadLogFileList and binds the bare file names to the
 * list view. The button handlers take the selected name, or the stored names, and rebuild the full
 * path from the same folder. Exceptions in these handlers are shown as a short toast through a
 * dependency service.
 */
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace RALTEVO.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Log : ContentPage
    {
        /// <summary>
        /// Full paths of the log files, index-aligned with m_strFileList.
        /// </summary>
        string[] m_strFilePath = new string[1024];
        /// <summary>
        /// Bare file names shown in the list and used to rebuild paths.
        /// </summary>
        string[] m_strFileList = new string[1024];
        public Log()
        {
            InitializeComponent();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Refreshes the list so files added or removed while the page was hidden are
            // reflected.
            updateLogList();
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        /// <summary>
        /// Returns true and fills both arrays when the folder holds files; on an empty folder only
        /// strFilePath is replaced (with an empty array) and false is returned.
        /// </summary>
        public bool ReadLogFileList(ref string[] strFileList, ref string[] strFilePath)
        {
            string folderGet = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/log";
            strFilePath = Directory.GetFiles(folderGet);
            if (strFilePath.Length != 0)
            {
                strFileList = new string[strFilePath.Length];
                for (int i = 0; i < strFilePath.Length; i++)
                {
                    /* keep only the file name (remove directory name) */
                    int iPos = strFilePath[i].LastIndexOf('/');
                    // Steps past the last '/' so it is removed too: for ".../log/a.csv" with the
                    // slash at index 40, 41 characters are removed, leaving "a.csv"; a slash at
                    // index 0 is not stepped past.
                    if (iPos > 0)
                        iPos++;
                    strFileList[i] = strFilePath[i].Remove(0, iPos);
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        void updateLogList()
        {
            /* log file load and display */
            if (ReadLogFileList(ref m_strFileList, ref m_strFilePath))
            {
                // The list holds names only, so SelectedItem in the handlers is a name, not a
                // path.
                Log_ListView.ItemsSource = m_strFileList;
            }
            else
            {
                Log_ListView.ItemsSource = null;
            }
        }
        void btnLogDelete(object sender, EventArgs args)
        {
            try
            {
                string selectlog = (string)Log_ListView.SelectedItem;
                if (selectlog != null)
                {
                    // Rebuilds the full path from the selected name, matching the folder read in
                    // ReadLogFileList.
                    string folderGet = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/log/" + selectlog;
                    File.Delete(folderGet);
                    // Reloads the list so the deleted file disappears from it.
                    updateLogList();
                }
            }
            catch (Exception ex)
            {
                DependencyService.Get<IAndroidPopUp>().ShowShortToast(ex.Message);
            }
        }
        void btnLogDeleteAll(object sender, EventArgs args)
        {
            try
            {
                // Deletes every name from the last load, not a fresh directory listing.
                for (int i = 0; i < m_strFileList.Length; i++)
                {
                    string folderGet = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/log/" + m_strFileList[i];
                    File.Delete(folderGet);
                }
                updateLogList();
            }
            catch (Exception ex)
            {
                DependencyService.Get<IAndroidPopUp>().ShowShortToast(ex.Message);
            }
        }
        void btnLogView(object sender, EventArgs args)
        {
            try
            {
                string selectlog = (string)Log_ListView.SelectedItem;
                if (selectlog != null)
                {
                    string folderGet = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/log/" + selectlog;
                    // The chart page receives the full file path and shares this page's binding
                    // context.
                    LogChart logchart = new LogChart(folderGet);
                    logchart.BindingContext = BindingContext;
                    Navigation.PushModalAsync(logchart);
                }
            }
            catch (Exception ex)
            {
                DependencyService.Get<IAndroidPopUp>().ShowShortToast(ex.Message);
            }
        }
        void btnLogExport(object sender, EventArgs args)
        {
            try
            {
                string selectlog = (string)Log_ListView.SelectedItem;
                if (selectlog != null)
                {
                    string folderGet = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/log/" + selectlog;
                    // Opens the platform share sheet with the selected log file attached.
                    Share.RequestAsync(new ShareFileRequest
                    {
                        Title = "Log File Export",
                        File = new ShareFile(folderGet)
                    });
                }
            }
            catch (Exception ex)
            {
                DependencyService.Get<IAndroidPopUp>().ShowShortToast(ex.Message);
            }
        }
    }
}
