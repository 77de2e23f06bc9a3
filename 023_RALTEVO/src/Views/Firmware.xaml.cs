/*
 * Downloads a list of firmware files, lets the user pick one, downloads that file as text lines
 * and streams it to a device through a stage machine polled by a timer. OnAppearing fills the list
 * view, BtnUpdateClick fetches the chosen file with getFirmware and starts the timer, and runTimer
 * runs on each tick until it returns false. runTimer talks to the device only through
 * BluetoothDataViewModel: it fills m_bFirmwareTxBuf and raises m_bIsFirmwareTx to send, then waits
 * for m_bIsFirmwareRx and reads m_bFirmwareRxBuf. Stages run in order: handshake (0), erase (1),
 * program start (2) and line-by-line programming (3). The timer stops on completion, write error,
 * cancel, exception, or once OnDisappearing clears m_bFirmwareUpdate.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using RALTEVO.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RALTEVO.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Firmware : ContentPage
    {
        /// <summary>
        /// Lines of the downloaded firmware file, filled by getFirmware and sent one per reply in
        /// stage 3.
        /// </summary>
        private string[] m_strFwLines;

        /// <summary>
        /// Display names of the available firmware files; OnAppearing replaces this with an array
        /// sized to the count in the list file.
        /// </summary>
        private string[] m_FwList    = new string[1024];
        /// <summary>
        /// Download path for each entry of m_FwList at the same index.
        /// </summary>
        private string[] m_FwPathList = new string[1024];
        /// <summary>
        /// Number of valid entries in m_FwList and m_FwPathList, read from the first line of the
        /// list file.
        /// </summary>
        private int   m_nFwList = 0;
        /// <summary>
        /// Index of the next line of m_strFwLines to send in stage 3; also the numerator of the
        /// progress bar.
        /// </summary>
        private int   m_nFwProgIndex = 0;
        /// <summary>
        /// True while an update is running, so the button cancels instead of starting a new one.
        /// </summary>
        private bool  m_bFwProg   = false;
        /// <summary>
        /// Set by the button or by timeouts; the next timer tick then resets all state, shows a
        /// cancel toast and stops the timer.
        /// </summary>
        private bool  m_bFwCancel = false;

        /// <summary>
        /// True after a message has been sent and its reply is still awaited; false means the next
        /// tick sends the message for the current stage.
        /// </summary>
        public bool m_bWaitRx  = false;
        /// <summary>
        /// Ticks spent waiting for a reply, compared against the timeout in runTimer.
        /// </summary>
        public int  m_nWaitRx  = 0;
        /// <summary>
        /// Resends of the current message; reset to 0 each time a new message is sent, and more
        /// than 50 cancels the update.
        /// </summary>
        public int  m_nRetryTx = 0;
        /// <summary>
        /// Current protocol stage: 0 handshake, 1 erase, 2 program start, 3 sending lines.
        /// </summary>
        public int m_nStage    = 0;
        /// <summary>
        /// Step within stage 0; the other stages leave it at 0.
        /// </summary>
        public int m_nSubStage = 0;

        public Firmware()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                var viewModel = BindingContext as BluetoothDataViewModel;

                if(viewModel !=null)
                {
                    // Raising this flag lets runTimer keep running; OnDisappearing clears it,
                    // which stops the timer on its next tick.
                    viewModel.m_bFirmwareUpdate = true;
                    viewModel.m_bIsFirmwareRx   = false;
                    viewModel.m_bIsFirmwareTx   = false;
                }

                // The list file is saved under local app data and overwritten on every visit to
                // the page.
                var strFilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/firmware/firmware.lst";

                Directory.CreateDirectory(Path.GetDirectoryName(strFilePath));
                WebClient client = new WebClient();
                client.DownloadFile(new Uri(App.FirmwareListUrl), strFilePath);

                // Expected format: first line is the entry count N, followed by N pairs of lines,
                // each a display name then a path.
                var strFw = File.ReadAllLines(strFilePath);
                if(strFw.Length > 1)
                {
                    m_nFwList = int.Parse(strFw[0]);
                    // The file must hold at least 2N+1 lines (for N = 2, five lines), otherwise
                    // the list view is left unchanged.
                    if (strFw.Length >= (m_nFwList * 2 + 1))
                    {
                        m_FwList      = new string[m_nFwList];
                        m_FwPathList  = new string[m_nFwList];
                        for (int i = 0, j = 1; i < m_nFwList; i++)
                        {
                            m_FwList[i]     = strFw[j++];
                            m_FwPathList[i] = strFw[j++];
                        }
                        Firmware_ListView.ItemsSource = m_FwList;
                    }
                }
            }
            catch (Exception e)
            {
                // Any download, parse or file error is shown as a short toast and leaves the page
                // with whatever list it already had.
                DependencyService.Get<IAndroidPopUp>().ShowShortToast(e.Message);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            var viewModel = BindingContext as BluetoothDataViewModel;

            if (viewModel != null)
            {
                viewModel.RequestScreenVisible = false;
                // Clearing this makes the next runTimer tick reset its state and return false,
                // ending the timer after the page is left.
                viewModel.m_bFirmwareUpdate    = false;
            }
        }

        /// <summary>
        /// Timer callback: each call either checks for a reply to the last message (when m_bWaitRx
        /// is true) or builds and sends the next one; returning true keeps the timer running and
        /// false stops it.
        /// </summary>
        bool runTimer()
        {
            var viewModel = BindingContext as BluetoothDataViewModel;
            bool bFwResend = false;
            int  nPos = 0;
            // Timeout in ticks for a reply; raised to 20000 below for the erase and program-start
            // stages.
            int  nWaitRxCount = 2000;

            // The page was left or the update flag was cleared, so every counter and stage goes
            // back to its start before the timer stops.
            if (viewModel.m_bFirmwareUpdate == false)
            {
                m_bFwCancel = false;
                m_bFwProg   = false;

                m_bWaitRx  = false;
                m_nWaitRx  = 0;
                m_nRetryTx = 0;
                m_nStage   = 0;
                m_nSubStage = 0;
                btnUpdate.Text = "UPDATE";

                return false;
            }

            try
            {


                // Cancel comes from the button, too many retries, or a timeout in stage 1 or 3.
                if (m_bFwCancel)
                {
                    m_bFwCancel = false;
                    m_bFwProg   = false;

                    m_bWaitRx  = false;
                    m_nWaitRx  = 0;
                    m_nRetryTx = 0;
                    m_nStage   = 0;
                    m_nSubStage = 0;
                    DependencyService.Get<IAndroidPopUp>().ShowShortToast("Firmware update cancel");
                    btnUpdate.Text = "UPDATE";

                    return false;
                }

                if (m_bWaitRx)
                {
                    if (viewModel.m_bIsFirmwareRx)
                    {
                        viewModel.m_bIsFirmwareRx = false;
                        // Replies shorter than 4 bytes fall to the else branch and cause the same
                        // message to be sent again.
                        if (viewModel.m_bFirmwareRxBuf.Length >= 4)
                        {
                            if (m_nStage == 0)
                            {
                                // Defaults to a resend; each accepted reply below clears it.
                                bFwResend = true;
                                // Sub-steps 0 and 1 accept any reply of at least 4 bytes as the
                                // answer to the two start messages.
                                if (m_nSubStage == 0)
                                {
                                    m_nSubStage++;
                                    m_bWaitRx  = false;
                                    bFwResend = false;
                                }
                                else if (m_nSubStage == 1)
                                {
                                    m_nSubStage++;
                                    m_bWaitRx  = false;
                                    bFwResend = false;
                                }
                                else if (m_nSubStage == 2)
                                {
                                    // The file-confirm step advances only when the reply begins
                                    // with "8)b"; any other reply leaves bFwResend set and resends
                                    // "8".
                                    if (viewModel.m_bFirmwareRxBuf[0] == '8' &&
                                        viewModel.m_bFirmwareRxBuf[1] == ')' &&
                                        viewModel.m_bFirmwareRxBuf[2] == 'b')
                                    {
                                        m_nStage++;
                                        m_nSubStage= 0;
                                        m_bWaitRx  = false;
                                        bFwResend  = false;
                                    }
                                }
                            }
                            else if (m_nStage == 1)
                            {
                                nPos = 0;
                                // Scans for 4-byte frames of the form ")e?(" where the third byte
                                // is the erase status; the loop runs while at least 4 bytes remain
                                // from nPos. For ")e1()eF(" the first frame shows status 1, nPos
                                // moves to 4, and the second frame finishes the erase.
                                while (viewModel.m_bFirmwareRxBuf.Length - nPos > 3)
                                {
                                    if (viewModel.m_bFirmwareRxBuf[nPos] == ')' && 
                                        viewModel.m_bFirmwareRxBuf[nPos + 1] == 'e' &&
                                        viewModel.m_bFirmwareRxBuf[nPos + 3] == '(')
                                    {
                            
                                        // Every status frame resets the wait counter, so the
                                        // 20000-tick timeout counts from the latest progress
                                        // report and not from the erase request.
                                        m_nWaitRx = 0;
                                        string temp = string.Format("Erase : {0}",
                                                BitConverter.ToString(viewModel.m_bFirmwareRxBuf.ToArray(), nPos, 4));
                                        Debug.WriteLine(temp);
                                        if (viewModel.m_bFirmwareRxBuf[nPos + 2] == 'S')
                                        {
                                            txtUpdateLog.Text = "Erase Status - S";
                                        }
                                        else if (viewModel.m_bFirmwareRxBuf[nPos + 2] == '1')
                                        {
                                            txtUpdateLog.Text = "Erase Status - 1";
                                        }
                                        else if (viewModel.m_bFirmwareRxBuf[nPos + 2] == '2')
                                        {
                                            txtUpdateLog.Text = "Erase Status - 2";
                                        }
                                        else if (viewModel.m_bFirmwareRxBuf[nPos + 2] == '3')
                                        {
                                            txtUpdateLog.Text = "Erase Status - 3";
                                        }
                                        else if (viewModel.m_bFirmwareRxBuf[nPos + 2] == '4')
                                        {
                                            txtUpdateLog.Text = "Erase Status - 4";
                                        }
                                        else if (viewModel.m_bFirmwareRxBuf[nPos + 2] == '5')
                                        {
                                            txtUpdateLog.Text = "Erase Status - 5";
                                        }
                                        else if (viewModel.m_bFirmwareRxBuf[nPos + 2] == 'F')
                                        {
                                            txtUpdateLog.Text = "Erase Finished";
                                            // Finishing the erase moves to stage 2, whose "2"
                                            // message goes out on the next tick because m_bWaitRx
                                            // is cleared.
                                            m_nStage++;
                                            m_nSubStage = 0;
                                            m_nWaitRx = 0;
                                            m_bWaitRx  = false;
                                            bFwResend  = false;

                                            break;
                                        }
                                        nPos += 4;
                                    }
                                    else
                                    {
                                        nPos++;
                                    }
                                }
                            }
                            else if (m_nStage == 2)
                            {
                                // Program start is confirmed only by a reply beginning "2)cF(";
                                // anything else of at least 4 bytes resends "2".
                                if (viewModel.m_bFirmwareRxBuf[0] == '2' &&
                                    viewModel.m_bFirmwareRxBuf[1] == ')' && 
                                    viewModel.m_bFirmwareRxBuf[2] == 'c' && 
                                    viewModel.m_bFirmwareRxBuf[3] == 'F' &&
                                    viewModel.m_bFirmwareRxBuf[4] == '(')
                                {
                                    m_nStage++;
                                    m_nSubStage= 0;
                                    m_bWaitRx  = false;
                                    m_nWaitRx  = 0;
                                    bFwResend  = false;
                                    // Programming begins at the first line of the firmware file.
                                    m_nFwProgIndex = 0;
                                }
                            }
                            else if (m_nStage == 3)
                            {
                                // A reply beginning ")c" acknowledges the last line; the index
                                // moves to the next one and the next tick sends it.
                                if (viewModel.m_bFirmwareRxBuf[0] == ')' && viewModel.m_bFirmwareRxBuf[1] == 'c')
                                {
                                    txtUpdateLog.Text = string.Format("Firmware Update {0:F1}%", progUpdate.Progress*100);
                                    // The increment is capped at the line count.
                                    if(m_nFwProgIndex < m_strFwLines.Length)
                                    {
                                        m_nFwProgIndex++;
                                    }
                                    string temp = string.Format("PROG: {0} / {1}", m_nFwProgIndex, m_strFwLines.Length);
                                    Debug.WriteLine(temp);
                                    m_bWaitRx  = false;
                                }
                                else
                                {
                                    // ")d" reports the whole update done and ")Y" a write error;
                                    // both reset every counter and stop the timer.
                                    if (viewModel.m_bFirmwareRxBuf[0] == ')' && viewModel.m_bFirmwareRxBuf[1] == 'd')
                                    {
                                        m_bFwCancel = false;
                                        m_bFwProg   = false;

                                        m_bWaitRx   = false;
                                        m_nWaitRx   = 0;
                                        m_nRetryTx  = 0;
                                        m_nStage    = 0;
                                        m_nSubStage = 0;
                                        progUpdate.Progress = 1;

                                        txtUpdateLog.Text = "Firmware Update Completed";
                                        btnUpdate.Text    = "UPDATE";
                                        DependencyService.Get<IAndroidPopUp>().ShowShortToast("Completed Firmware Update");

                                        return false;
                                    }
                                    else if (viewModel.m_bFirmwareRxBuf[0] == ')' && viewModel.m_bFirmwareRxBuf[1] == 'Y')
                                    {
                                        m_bFwCancel = false;
                                        m_bFwProg   = false;

                                        m_bWaitRx   = false;
                                        m_nWaitRx   = 0;
                                        m_nRetryTx  = 0;
                                        m_nStage    = 0;
                                        m_nSubStage = 0;

                                        txtUpdateLog.Text = "Firmware Write Error";
                                        btnUpdate.Text    = "UPDATE";
                                        DependencyService.Get<IAndroidPopUp>().ShowShortToast("Firmware Write Error");

                                        return false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reply too short to check, so the current message is resent.
                            bFwResend = true;
                        }
                    }
                    else
                    {
                        // No reply on this tick; the counter grows by one per tick until it passes
                        // the timeout.
                        m_nWaitRx++;
                        if (m_nStage == 1 || m_nStage == 2)
                        {
                            nWaitRxCount = 20000;
                        }

                        if (m_nWaitRx > nWaitRxCount)
                        {
                            m_nWaitRx = 0;
                            // A timeout while erasing or sending lines cancels the update, while a
                            // timeout in the handshake or program start resends the message.
                            if (m_nStage == 1 || m_nStage == 3)
                            {
                                bFwResend    = false;
                                m_bFwCancel = true;
                            }
                            else
                            {
                                bFwResend = true;
                            }
                        }
                    }

                    // A resend raises the send flag again without rebuilding the buffer, so the
                    // last message goes out unchanged.
                    if (bFwResend)
                    {
                        m_nRetryTx++;
                        // The 51st resend of one message cancels the update instead.
                        if (m_nRetryTx > 50)
                        {
                            m_bFwCancel = true;
                            txtUpdateLog.Text = "Firmware Update Time Over";
                        }
                        else
                        {
                            txtUpdateLog.Text = string.Format("Retry Msg [{0}]", m_nRetryTx);
                            viewModel.m_bIsFirmwareTx = true;
                        }
                    }
                }
                else
                {
                    // Sending side: each branch puts the message for the current stage in the
                    // buffer, and the send flag is raised afterwards.
                    bool bSendMsg = false;
                    if (m_nStage == 0)
                    {
                        if (m_nSubStage == 0)
                        {
                            viewModel.m_bFirmwareTxBuf = new byte[2];
                            viewModel.m_bFirmwareTxBuf[0] = 0x28;   // (
                            viewModel.m_bFirmwareTxBuf[1] = 0x60;   // `
                            txtUpdateLog.Text = "Sent Start Msg 1";
                        }
                        else if (m_nSubStage == 1)
                        {
                            viewModel.m_bFirmwareTxBuf = new byte[2];
                            viewModel.m_bFirmwareTxBuf[0] = 0x28;   // (
                            viewModel.m_bFirmwareTxBuf[1] = 0x61;   // a
                            txtUpdateLog.Text = "Sent Start Msg 2";
                        }
                        else if (m_nSubStage == 2)
                        {
                            viewModel.m_bFirmwareTxBuf = new byte[1];
                            viewModel.m_bFirmwareTxBuf[0] = 0x38;   // 8
                            txtUpdateLog.Text = "Sent File Confirm Msg";
                        }

                        // The message for the current sub-step is sent, and the reply decides in
                        // the branch above whether the sub-step advances.
                        bSendMsg = true;
                    }
                    else if (m_nStage == 1)
                    {
                        if (m_nSubStage == 0)
                        {
                            // Asks the device to erase; its status frames are parsed in the stage
                            // 1 reply branch.
                            viewModel.m_bFirmwareTxBuf = new byte[1];
                            viewModel.m_bFirmwareTxBuf[0] = 0x31;   // 1
                            txtUpdateLog.Text = "Sent File Erase Msg";
                        }
                        bSendMsg = true;
                    }
                    else if (m_nStage == 2)
                    {
                        viewModel.m_bFirmwareTxBuf = new byte[1];
                        viewModel.m_bFirmwareTxBuf[0] = 0x32;   // 2
                        txtUpdateLog.Text = "Sent File Prog Msg";
                        bSendMsg = true;
                    }
                    else if (m_nStage == 3)
                    {
                        // Progress is the share of lines handled so far, for example 250 of 1000
                        // lines gives 0.25.
                        progUpdate.Progress = (float)m_nFwProgIndex/(float)m_strFwLines.Length;
                        // Each line is sent with a CRLF appended.
                        string strBuf = m_strFwLines[m_nFwProgIndex] + "\r\n";
                        // Lines starting with "S0" are skipped without being sent; m_bWaitRx stays
                        // false, so the next tick sends the following line.
                        if(strBuf[0] == 'S' && strBuf[1] == '0')
                        {
                            m_nFwProgIndex++;
                        }
                        else
                        {
                            // The line is turned into bytes with the platform's default encoding.
                            viewModel.m_bFirmwareTxBuf = System.Text.Encoding.Default.GetBytes(strBuf);
                            bSendMsg = true;
                        }
                    }

                    // A fresh message clears the retry and wait counters and starts waiting for
                    // its reply.
                    if (bSendMsg)
                    {
                        viewModel.m_bIsFirmwareTx = true;
                        m_nRetryTx = 0;
                        m_nWaitRx = 0;
                        m_bWaitRx = true;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                // Any exception during a tick resets the whole state, shows a cancel toast, puts
                // the message in the log and stops the timer.
                m_bFwCancel = false;
                m_bFwProg   = false;

                m_bWaitRx  = false;
                m_nWaitRx  = 0;
                m_nRetryTx = 0;
                m_nStage   = 0;
                m_nSubStage = 0;
                DependencyService.Get<IAndroidPopUp>().ShowShortToast("Firmware update cancel");
                txtUpdateLog.Text = e.Message;

                return false;
            }

        }

        /// <summary>
        /// While an update runs the button only asks runTimer to cancel; otherwise it starts an
        /// update for the selected list entry.
        /// </summary>
        void BtnUpdateClick(object sender, EventArgs args)
        {
            if(m_bFwProg)
            {
                m_bFwCancel = true;
                btnUpdate.Text = "UPDATE";
            }
            else
            {
                // The selected display name is matched back to its index to find the download
                // path; with nothing selected no entry matches and nothing starts.
                var strSelItem = (string)Firmware_ListView.SelectedItem;
                
                for(var i = 0; i < m_nFwList; i++)
                {
                    if(m_FwList[i] == strSelItem)
                    {
                        // The update starts only when getFirmware returns true, that is, when the
                        // file downloaded and holds at least one line.
                        if(getFirmware(m_FwPathList[i]) == true)
                        {
                            m_bFwProg   = true;
                            m_nStage    = 0;
                            m_nSubStage = 0;
                            btnUpdate.Text = "CANCEL";

                            m_nFwProgIndex = 0;
                            progUpdate.Progress = 0;
                            // State is reset before the timer starts, so runTimer begins with the
                            // handshake; the timer keeps calling runTimer until it returns false.
                            Device.StartTimer(TimeSpan.FromMilliseconds(1), runTimer);
                        }
                        // Only the first entry with a matching name is used.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Downloads one firmware file into m_strFwLines and returns true only when it was read and
        /// holds at least one line; every failure is reported as a toast and returns false.
        /// </summary>
        bool getFirmware(string strUrl)
        {
            bool bRet = false;

            try
            {
                var strFilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/firmware/firmware.dat";

                WebClient client = new WebClient();
                // The entry path is resolved against the list file's URL, so a relative path is
                // looked up next to the list.
                client.DownloadFile(new Uri(new Uri(App.FirmwareListUrl), strUrl), strFilePath);

                m_strFwLines = File.ReadAllLines(strFilePath);
                if(m_strFwLines.Length != 0)
                {
                    bRet = true;
                }
                else
                {
                    DependencyService.Get<IAndroidPopUp>().ShowShortToast("Wrong firmware file");
                }
            }
            catch (Exception e)
            {
                DependencyService.Get<IAndroidPopUp>().ShowShortToast(e.Message);
            }

            return bRet;
        }
    }
}
