using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using RALTEVO.ViewModel;
using Xamarin.Forms;

namespace RALTEVO.Services
{
    /// <summary>
    /// Platform hook that opens the Bluetooth serial (SPP) link to the module with the given serial
    /// number; null while no such module is paired and in range.
    /// </summary>
    public interface IBluetoothLink
    {
        System.IO.Stream Connect(string strSerial);
    }

    /// <summary>
    /// Talks to the module for the pages: connects while m_bEnableConnect is set, asks for the
    /// realtime packet every 100 ms, sends the request a page puts in EcuModeRequestFlag (retried
    /// until answered), decodes the answers into the view model, writes the CSV log and the debug
    /// log, and passes the firmware page's bytes through while m_bFirmwareUpdate is set.
    ///
    /// Frames to the module: 0x02, request code, payload length, payload. Frames from the module:
    /// 0x02, the code answered, then a payload whose length the code fixes (the packets SysaLia
    /// parses from offset 2, a fault-code list, or a one-byte result).
    /// </summary>
    public class BluetoothService
    {
        public const byte STX = 0x02;
        const int nPollMs = 100;
        const int nReplyTimeoutMs = 500;
        const int nMaxTry = 5;
        const int nDataTimeoutMs = 2000;

        readonly BluetoothDataViewModel vm;
        readonly SysaLia m_SysaLia = new SysaLia();
        readonly object m_lock = new object();
        readonly StringBuilder m_DebugLog = new StringBuilder();
        System.IO.Stream m_Stream;
        DateTime m_dtNextConnect, m_dtLastPoll, m_dtLastSend, m_dtLastData;
        StreamWriter m_LogWriter;
        DateTime m_dtWotReleased = DateTime.MaxValue;

        public BluetoothService(BluetoothDataViewModel viewModel)
        {
            vm = viewModel;
        }

        /// <summary>A folder under the app's data folder, named as the pages name it.</summary>
        static string DataFolder(string strName) =>
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/" + strName;

        /// <summary>Makes the log folder (the Log tab lists it before any log is written) and starts talking.</summary>
        public void Start()
        {
            Directory.CreateDirectory(DataFolder("log"));
            new Thread(Run) { IsBackground = true, Name = "bluetooth" }.Start();
        }

        void Run()
        {
            while (true)
            {
                try
                {
                    Step();
                    debugLogRequests();
                }
                catch (Exception e)
                {
                    debug("error: " + e.Message);
                    Disconnect();
                }
                Thread.Sleep(vm.m_bFirmwareUpdate ? 1 : 10);
            }
        }

        void Step()
        {
            if (!vm.m_bEnableConnect)
            {
                if (m_Stream != null) Disconnect();
                return;
            }
            if (m_Stream == null)
            {
                Connect();
                return;
            }

            if (vm.m_bFirmwareUpdate)
            {
                if (vm.m_bIsFirmwareTx)
                {
                    byte[] tx = vm.m_bFirmwareTxBuf;
                    vm.m_bIsFirmwareTx = false;
                    Send(tx);
                }
                return;
            }

            DateTime now = DateTime.Now;
            if (vm.SysaLiaOn && (now - m_dtLastData).TotalMilliseconds > nDataTimeoutMs)
            {
                vm.SysaLiaOn = false;
                vm.ObdOn = false;
                debug("no data from the module");
            }

            if (vm.EcuModeRequestCode != 0)
            {
                if ((now - m_dtLastSend).TotalMilliseconds > nReplyTimeoutMs)
                {
                    vm.EcuModeTryCount++;
                    if (vm.EcuModeTryCount >= nMaxTry)
                    {
                        debug("no answer to request " + vm.EcuModeRequestCode);
                        vm.ObdDtcRequest = false;
                        vm.EcuModeRequestCode = 0;
                    }
                    else
                    {
                        SendRequest(vm.EcuModeRequestCode);
                    }
                }
            }
            else if (vm.EcuModeRequestFlag != 0)
            {
                vm.EcuModeRequestCode = vm.EcuModeRequestFlag;
                vm.EcuModeRequestFlag = 0;
                SendRequest(vm.EcuModeRequestCode);
            }
            else if ((now - m_dtLastPoll).TotalMilliseconds >= nPollMs)
            {
                m_dtLastPoll = now;
                Send(new byte[] { STX, clsConstant.DF_BLT_REQ_DISP_DATA, 0 });
            }
        }

        // ---- link ----

        void Connect()
        {
            if (DateTime.Now < m_dtNextConnect) return;
            m_dtNextConnect = DateTime.Now.AddSeconds(2);
            string strSerial = Application.Current?.Properties.TryGetValue("SERIAL", out var serial) == true ? serial?.ToString() : null;
            if (string.IsNullOrEmpty(strSerial)) return;
            System.IO.Stream stream = DependencyService.Get<IBluetoothLink>()?.Connect(strSerial);
            if (stream == null)
            {
                debug("module " + strSerial + " not found");
                return;
            }
            lock (m_lock) m_Stream = stream;
            vm.BlueToothOn = true;
            vm.EcuModeRequestCode = 0;
            m_dtLastData = DateTime.Now;
            debug("connected to " + strSerial);
            new Thread(() => Receive(stream)) { IsBackground = true, Name = "bluetooth-rx" }.Start();
        }

        void Disconnect()
        {
            System.IO.Stream stream;
            lock (m_lock)
            {
                stream = m_Stream;
                m_Stream = null;
            }
            if (stream == null) return;
            try { stream.Dispose(); } catch (Exception) { }
            vm.BlueToothOn = false;
            vm.SysaLiaOn = false;
            vm.ObdOn = false;
            vm.EcuModeRequestCode = 0;
            StopLogging();
            debug("disconnected");
        }

        void Send(byte[] data)
        {
            System.IO.Stream stream = m_Stream;
            if (stream == null) return;
            stream.Write(data, 0, data.Length);
            stream.Flush();
        }

        void SendRequest(ushort nCode)
        {
            byte[] payload;
            switch (nCode)
            {
                case clsConstant.DF_BLT_REQ_MODE_CHANGE:
                case clsConstant.DF_BLT_REQ_METH_PRIME:
                    payload = new[] { (byte)vm.EcuModeRequestValue };
                    break;
                case clsConstant.DF_BLT_REQ_USER_DATA:
                    payload = buildUserData();
                    break;
                case clsConstant.DF_BLT_REQ_METH_DATA:
                    payload = buildWmiData();
                    break;
                default:
                    payload = new byte[0];
                    break;
            }
            if (nCode == clsConstant.DF_BLT_REQ_DTC_READ || nCode == clsConstant.DF_BLT_REQ_DTC_CLEAR) vm.ObdDtcRequest = true;
            m_dtLastSend = DateTime.Now;
            Send(new byte[] { STX, (byte)nCode, (byte)payload.Length }.Concat(payload).ToArray());
        }

        /// <summary>The user adjustment table in the layout of the module's user packet from offset 2.</summary>
        byte[] buildUserData()
        {
            var b = new List<byte>();
            for (int i = 0; i < 14; i++) b.Add((byte)vm.m_nMapBoostSetting[i]);
            for (int i = 0; i < 14; i++) addWord(b, (ushort)(short)vm.m_nFuelBiasSetting[i]);
            for (int i = 0; i < 14; i++) addWord(b, (ushort)(short)vm.m_nDutyBiasSetting[i]);
            addWord(b, (ushort)Math.Round(vm.m_fFlatBoostSetting[0] * 10));
            for (int i = 1; i <= 6; i++) b.Add((byte)vm.m_fFlatBoostSetting[i]);
            return b.ToArray();
        }

        /// <summary>The methanol injection settings in the layout of the module's WMI packet from offset 2.</summary>
        byte[] buildWmiData()
        {
            var b = new List<byte>();
            for (int i = 0; i < 5; i++) b.Add((byte)vm.m_nBlt_ApplyControl_METH[i]);
            addWord(b, vm.m_nBlt_Meth_RpmMin);
            addWord(b, vm.m_nBlt_Meth_RpmMax);
            addWord(b, (ushort)Math.Round(vm.m_fBlt_Meth_BstMin * 100));
            addWord(b, (ushort)Math.Round(vm.m_fBlt_Meth_BstMax * 100));
            b.Add((byte)vm.m_fBlt_Meth_BstAdd);
            b.Add((byte)vm.m_nBlt_Meth_TpsMin);
            addWord(b, (ushort)Math.Round(vm.m_fBlt_Meth_AfrMin * 10));
            b.Add((byte)vm.m_nBlt_Meth_GearMin);
            b.Add((byte)vm.m_fBlt_Meth_SparkMin);
            return b.ToArray();
        }

        static void addWord(List<byte> b, ushort w)
        {
            b.Add((byte)(w >> 8));
            b.Add((byte)w);
        }

        // ---- receiving ----

        /// <summary>Length of a module frame by the code it answers; 0 for an unknown code.</summary>
        public static int FrameLength(byte nCode)
        {
            switch (nCode)
            {
                case clsConstant.DF_BLT_REQ_DISP_DATA: return 111;
                case clsConstant.DF_BLT_REQ_USER_DATA:
                case clsConstant.DF_BLT_REQ_USER_DATA_RTN: return 80;
                case clsConstant.DF_BLT_REQ_METH_DATA:
                case clsConstant.DF_BLT_REQ_METH_DATA_RTN: return 21;
                case clsConstant.DF_BLT_REQ_DTC_READ: return 23;
                case clsConstant.DF_BLT_REQ_MODE_CHANGE:
                case clsConstant.DF_BLT_REQ_DTC_CLEAR:
                case clsConstant.DF_BLT_REQ_METH_PRIME: return 3;
                default: return 0;
            }
        }

        void Receive(System.IO.Stream stream)
        {
            var frame = new List<byte>();
            byte[] buf = new byte[512];
            try
            {
                int n;
                while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                {
                    if (vm.m_bFirmwareUpdate)
                    {
                        frame.Clear();
                        // Bytes the page has not taken yet stay in front of the new ones.
                        byte[] rx = vm.m_bIsFirmwareRx ? vm.m_bFirmwareRxBuf.Concat(buf.Take(n)).ToArray() : buf.Take(n).ToArray();
                        vm.m_bFirmwareRxBuf = rx;
                        vm.m_bIsFirmwareRx = true;
                        continue;
                    }
                    frame.AddRange(buf.Take(n));
                    while (frame.Count >= 2)
                    {
                        int nLen = FrameLength(frame[1]);
                        if (frame[0] != STX || nLen == 0)
                        {
                            frame.RemoveAt(0);
                            continue;
                        }
                        if (frame.Count < nLen) break;
                        byte[] packet = frame.Take(nLen).ToArray();
                        frame.RemoveRange(0, nLen);
                        OnFrame(packet);
                    }
                }
            }
            catch (Exception e)
            {
                debug("receive: " + e.Message);
            }
            lock (m_lock) if (m_Stream != stream) return;
            Disconnect();
        }

        void OnFrame(byte[] p)
        {
            byte nCode = p[1];
            switch (nCode)
            {
                case clsConstant.DF_BLT_REQ_DISP_DATA:
                    if (!m_SysaLia.parseRealtimeData(p)) return;
                    m_dtLastData = DateTime.Now;
                    vm.updateBtData(m_SysaLia);
                    WriteLog();
                    break;
                case clsConstant.DF_BLT_REQ_USER_DATA:
                case clsConstant.DF_BLT_REQ_USER_DATA_RTN:
                    if (m_SysaLia.parseUserData(p)) vm.updateUserData(m_SysaLia);
                    break;
                case clsConstant.DF_BLT_REQ_METH_DATA:
                case clsConstant.DF_BLT_REQ_METH_DATA_RTN:
                    if (m_SysaLia.parseWmiData(p)) vm.updateWmiData(m_SysaLia);
                    break;
                case clsConstant.DF_BLT_REQ_DTC_READ:
                    ushort[] dtc = new ushort[10];
                    for (int i = 0; i < Math.Min((int)p[2], 10); i++) dtc[i] = m_SysaLia.makeWord(p[3 + i * 2], p[4 + i * 2]);
                    vm.ObdDtcNo1 = dtc[0]; vm.ObdDtcNo2 = dtc[1]; vm.ObdDtcNo3 = dtc[2]; vm.ObdDtcNo4 = dtc[3]; vm.ObdDtcNo5 = dtc[4];
                    vm.ObdDtcNo6 = dtc[5]; vm.ObdDtcNo7 = dtc[6]; vm.ObdDtcNo8 = dtc[7]; vm.ObdDtcNo9 = dtc[8]; vm.ObdDtcNo10 = dtc[9];
                    vm.ObdDtcRequestResult = p[2];
                    vm.ObdDtcRequest = false;
                    break;
                case clsConstant.DF_BLT_REQ_DTC_CLEAR:
                    vm.ObdDtcRequestResult = p[2];
                    vm.ObdDtcRequest = false;
                    break;
            }
            debug("answer " + nCode);
            if (nCode != clsConstant.DF_BLT_REQ_DISP_DATA && nCode == vm.EcuModeRequestCode) vm.EcuModeRequestCode = 0;
        }

        // ---- CSV log ----

        /// <summary>
        /// Logs each realtime packet while m_nSaveLogging is 1. With a WOT autolog timeout set (and
        /// autolog not ignored), the pedal at or over the threshold starts a log, and the log stops
        /// once the pedal has stayed under it for the timeout.
        /// </summary>
        void WriteLog()
        {
            int[] nTimeOut = { 0, 3, 5, 10 };
            int nSeconds = vm.m_nWotAutoLogTimeOut >= 0 && vm.m_nWotAutoLogTimeOut < nTimeOut.Length ? nTimeOut[vm.m_nWotAutoLogTimeOut] : 0;
            if (nSeconds > 0 && !vm.m_bIgnoreAutoLog)
            {
                bool bWot = vm.m_BtDataList[17].m_fValue >= (vm.m_nWotAutoLogThreshold + 1) * 10;
                if (bWot)
                {
                    m_dtWotReleased = DateTime.MaxValue;
                    if (vm.m_nSaveLogging == 0)
                    {
                        vm.m_nSaveLogging = 1;
                        vm.m_dtSaveLogging = DateTime.Now;
                        vm.m_bEnableLogging = true;
                    }
                }
                else if (vm.m_nSaveLogging == 1)
                {
                    if (m_dtWotReleased == DateTime.MaxValue) m_dtWotReleased = DateTime.Now;
                    else if ((DateTime.Now - m_dtWotReleased).TotalSeconds >= nSeconds)
                    {
                        StopLogging();
                        return;
                    }
                }
            }

            lock (m_lock)
            {
                if (vm.m_nSaveLogging != 1) return;
                if (m_LogWriter == null) StartLogging();
                m_LogWriter.WriteLine(string.Join(",", vm.m_BtDataList.Select(d => d.m_fValue.ToString(CultureInfo.InvariantCulture))));
                m_LogWriter.Flush();
            }
        }

        /// <summary>
        /// Opens log/yyyyMMdd_HHmmss[_suffix].csv, or with Combine Logs the day's
        /// log/yyyyMMdd[_suffix].csv, and writes the title, short title and unit lines when the
        /// file is new.
        /// </summary>
        void StartLogging()
        {
            Directory.CreateDirectory(DataFolder("log"));
            string strName = vm.m_dtSaveLogging.ToString(vm.m_bCombineLog ? "yyyyMMdd" : "yyyyMMdd_HHmmss");
            if (!string.IsNullOrEmpty(vm.m_strLogFileSufix)) strName += "_" + vm.m_strLogFileSufix;
            string strPath = Path.Combine(DataFolder("log"), strName + ".csv");
            bool bNew = !File.Exists(strPath);
            m_LogWriter = new StreamWriter(strPath, true);
            if (bNew)
            {
                m_LogWriter.WriteLine(string.Join(",", vm.m_BtDataList.Select(d => d.m_strTitle)));
                m_LogWriter.WriteLine(string.Join(",", vm.m_BtDataList.Select(d => d.m_strShortTitle)));
                m_LogWriter.WriteLine(string.Join(",", vm.m_BtDataList.Select(d => d.m_strUnit)));
            }
            debug("logging to " + strPath);
        }

        void StopLogging()
        {
            lock (m_lock)
            {
                m_LogWriter?.Dispose();
                m_LogWriter = null;
                m_dtWotReleased = DateTime.MaxValue;
                vm.m_nSaveLogging = 0;
                vm.m_bEnableLogging = false;
            }
        }

        // ---- debug log ----

        void debug(string strText)
        {
            lock (m_DebugLog) m_DebugLog.AppendLine(DateTime.Now.ToString("HH:mm:ss.fff ") + strText);
        }

        /// <summary>Connecting clears the debug log; disconnecting saves it to debug/debug.txt.</summary>
        void debugLogRequests()
        {
            if (vm.m_bClearDebugLog)
            {
                vm.m_bClearDebugLog = false;
                lock (m_DebugLog) m_DebugLog.Clear();
            }
            if (vm.m_bSaveDebugLog)
            {
                vm.m_bSaveDebugLog = false;
                Directory.CreateDirectory(DataFolder("debug"));
                lock (m_DebugLog) File.WriteAllText(Path.Combine(DataFolder("debug"), "debug.txt"), m_DebugLog.ToString());
            }
        }
    }
}
