using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using RALTEVO.Views;
using Xamarin.Forms;

namespace RALTEVO.ViewModel
{
    /// <summary>
    /// The one view model every page shares: the module's readings (m_BtDataList, in the
    /// DisplayGaugeData.Counts order), the link state, the requests the pages put for the module
    /// (EcuModeRequestFlag and the values that go with it) and the settings the pages edit.
    /// BluetoothService acts on the flags and fills the readings.
    /// </summary>
    public class BluetoothDataViewModel : BindableObject
    {
        public const int nItemCount = 47;

        // ---- link state ----
        public bool BlueToothOn { get; set; }
        public bool SysaLiaOn { get; set; }
        public bool ObdOn { get; set; }
        /// <summary>New readings arrived since a page last cleared it.</summary>
        public bool bUpdateBtData { get; set; }
        public bool EcuControlMode { get; set; }
        public bool RequestScreenVisible { get; set; }
        public bool SerialInputFinish { get; set; }
        public bool ReqProgramFinish { get; set; }

        // ---- requests to the module ----
        /// <summary>Request code a page asks for; the service takes it and moves it to EcuModeRequestCode.</summary>
        public ushort EcuModeRequestFlag { get; set; }
        /// <summary>Request code sent and not answered yet, 0 when none.</summary>
        public ushort EcuModeRequestCode { get; set; }
        public ushort EcuModeRequestValue { get; set; }
        public int EcuModeTryCount { get; set; }

        // ---- fault codes ----
        public ushort ObdDtcNo1 { get; set; }
        public ushort ObdDtcNo2 { get; set; }
        public ushort ObdDtcNo3 { get; set; }
        public ushort ObdDtcNo4 { get; set; }
        public ushort ObdDtcNo5 { get; set; }
        public ushort ObdDtcNo6 { get; set; }
        public ushort ObdDtcNo7 { get; set; }
        public ushort ObdDtcNo8 { get; set; }
        public ushort ObdDtcNo9 { get; set; }
        public ushort ObdDtcNo10 { get; set; }
        /// <summary>The module's fault-code erase state: 0 none, 1 erasing, 2 erased, 3 erase failed.</summary>
        public ushort ObdDtcState { get; set; }
        public bool ObdDtcMode { get; set; }
        public bool ObdDtcRequest { get; set; }
        public int ObdDtcRequestResult { get; set; }

        // ---- readings ----
        public BtData[] m_BtDataList = new BtData[nItemCount];
        public byte[] m_ucVin = new byte[17];
        public ushort m_nProtocol;
        public byte m_ucKnockDetected;

        // ---- connect, logging, debug log ----
        public bool m_bEnableConnect;
        public bool m_bAutoConnect;
        public bool m_bClearDebugLog;
        public bool m_bSaveDebugLog;
        public int m_nSaveLogging;
        public DateTime m_dtSaveLogging;
        public bool m_bEnableLogging;
        public int m_nWotAutoLogTimeOut;
        public int m_nWotAutoLogThreshold;
        public bool m_bIgnoreAutoLog;
        public string m_strLogFileSufix = "";
        public bool m_bLogSufix;
        public bool m_bCombineLog;

        // ---- firmware transfer ----
        public bool m_bFirmwareUpdate;
        public byte[] m_bFirmwareTxBuf = new byte[0];
        public bool m_bIsFirmwareTx;
        public byte[] m_bFirmwareRxBuf = new byte[0];
        public bool m_bIsFirmwareRx;

        // ---- display settings ----
        public int m_nGaugeTheme;
        public int m_nGaugeColor;
        public int m_nBoostMaxValue = 3;
        public bool m_bRefreshTheme;
        public int m_nShiftIndicator = 7000;
        public bool m_bUnitConvTemp;
        public bool m_bUnitConvPressure;
        public bool m_bUnitConvSpeed;

        // ---- module tables: user adjustment ----
        public int[] m_nMapBoostSetting = new int[14];
        public int[] m_nFuelBiasSetting = new int[14];
        public int[] m_nDutyBiasSetting = new int[14];
        /// <summary>[0] flat boost (bar), [1] VSS switch, [2..6] IAT switches; the rest are kept in config.txt only.</summary>
        public float[] m_fFlatBoostSetting = new float[11];
        public string[] m_strReadOnlyValueSetting = new string[10];
        public bool m_bUserUpdated;

        // ---- module tables: methanol injection ----
        public float m_fBlt_Meth_BstAdd;
        public float m_fBlt_Meth_BstMin;
        public float m_fBlt_Meth_BstMax;
        public float m_fBlt_Boost_Offset;
        public float m_fBlt_Map_Offset;
        public UInt16[] m_nBlt_ApplyControl_METH = new UInt16[5];
        public UInt16 m_nBlt_Meth_RpmMin;
        public UInt16 m_nBlt_Meth_RpmMax;
        public UInt16 m_nBlt_Meth_TpsMin;
        public UInt16 m_nBlt_Meth_GearMin;
        public float m_fBlt_Meth_SparkMin;
        public float m_fBlt_Meth_AfrMin;
        public bool m_bWmiUpdated;

        /// <summary>Metric unit, range, major interval, minor ticks, decimals and unit family of each reading.</summary>
        static readonly (string Unit, float Min, float Max, float Interval, int Minor, int Decimals, UnitKind Kind)[] m_Items =
        {
            ("", 0, 5, 1, 0, 0, UnitKind.None),                 // 00 control mode
            ("rpm", 0, 8000, 1000, 4, 0, UnitKind.None),        // 01 module engine speed
            ("", 0, 6, 1, 0, 0, UnitKind.None),                 // 02 module engine status
            ("bar", -1, 3, 0.5f, 4, 2, UnitKind.Pressure),      // 03 boost
            ("bar", -1, 3, 0.5f, 4, 2, UnitKind.Pressure),      // 04 MAP
            ("", 0, 70000, 10000, 4, 0, UnitKind.None),         // 05 RPS A/D
            ("", 0, 4, 1, 0, 0, UnitKind.None),                 // 06 methanol pump status
            ("", 0, 1, 1, 0, 0, UnitKind.None),                 // 07 boost over pressure
            ("rpm", 0, 8000, 1000, 4, 0, UnitKind.None),        // 08 engine speed
            ("°C", -40, 140, 20, 4, 0, UnitKind.Temperature),   // 09 coolant
            ("%", -25, 25, 5, 4, 1, UnitKind.None),             // 10 fuel trim B1
            ("%", -25, 25, 5, 4, 1, UnitKind.None),             // 11 fuel trim B2
            ("km/h", 0, 300, 50, 4, 0, UnitKind.Speed),         // 12 vehicle speed
            ("°", -20, 60, 10, 4, 1, UnitKind.None),            // 13 spark timing
            ("°C", -40, 100, 20, 4, 0, UnitKind.Temperature),   // 14 intake temperature
            ("%", 0, 100, 10, 4, 1, UnitKind.None),             // 15 throttle
            ("bar", 0, 3, 0.5f, 4, 2, UnitKind.Pressure),       // 16 intake pressure
            ("%", 0, 100, 10, 4, 1, UnitKind.None),             // 17 accelerator pedal
            ("bar", 0, 2, 0.25f, 4, 2, UnitKind.Pressure),      // 18 ambient pressure
            ("AFR", 8, 20, 2, 4, 1, UnitKind.None),             // 19 AFR B1
            ("AFR", 8, 20, 2, 4, 1, UnitKind.None),             // 20 AFR B2
            ("°C", 0, 1000, 100, 4, 0, UnitKind.Temperature),   // 21 exhaust gas B1
            ("°C", 0, 1000, 100, 4, 0, UnitKind.Temperature),   // 22 exhaust gas B2
            ("AFR", 8, 20, 2, 4, 1, UnitKind.None),             // 23 target AFR
            ("bar", 0, 300, 50, 4, 0, UnitKind.Pressure),       // 24 fuel rail pressure
            ("g/s", 0, 300, 50, 4, 1, UnitKind.None),           // 25 airflow
            ("°", -20, 60, 10, 4, 1, UnitKind.None),            // 26 spark #1
            ("°", -20, 60, 10, 4, 1, UnitKind.None),            // 27 spark #2
            ("°", -20, 60, 10, 4, 1, UnitKind.None),            // 28 spark #3
            ("°", -20, 60, 10, 4, 1, UnitKind.None),            // 29 spark #4
            ("°", -20, 60, 10, 4, 1, UnitKind.None),            // 30 spark #5
            ("°", -20, 60, 10, 4, 1, UnitKind.None),            // 31 spark #6
            ("", 0, 10, 1, 0, 0, UnitKind.None),                // 32 engine status
            ("°C", -40, 160, 20, 4, 0, UnitKind.Temperature),   // 33 engine oil
            ("°C", -40, 160, 20, 4, 0, UnitKind.Temperature),   // 34 transmission oil
            ("%", 0, 100, 10, 4, 1, UnitKind.None),             // 35 absolute load
            ("%", 0, 100, 10, 4, 1, UnitKind.None),             // 36 calculated load
            ("", 0, 10, 1, 0, 0, UnitKind.None),                // 37 knock detect
            ("°", 0, 10, 1, 4, 1, UnitKind.None),               // 38 knock retard #1
            ("°", 0, 10, 1, 4, 1, UnitKind.None),               // 39 knock retard #2
            ("°", 0, 10, 1, 4, 1, UnitKind.None),               // 40 knock retard #3
            ("°", 0, 10, 1, 4, 1, UnitKind.None),               // 41 knock retard #4
            ("°", 0, 10, 1, 4, 1, UnitKind.None),               // 42 knock retard #5
            ("°", 0, 10, 1, 4, 1, UnitKind.None),               // 43 knock retard #6
            ("", 0, 1, 1, 0, 0, UnitKind.None),                 // 44 speed out limited
            ("A", 0, 20, 2, 4, 2, UnitKind.None),               // 45 motor current
            ("%", 0, 100, 10, 4, 1, UnitKind.None),             // 46 motor PWM duty
        };

        public BluetoothDataViewModel()
        {
            for (int i = 0; i < nItemCount; i++)
            {
                // "08.Engine Speed [E/SPEED]": the title sits between the number and the bracket, the
                // short title inside it.
                string strName = DisplayGaugeData.Gauges[i].strDisplayGauge;
                int nOpen = strName.LastIndexOf('[');
                var item = m_Items[i];
                m_BtDataList[i] = new BtData
                {
                    m_strTitle = strName.Substring(3, nOpen - 3).Trim(),
                    m_strShortTitle = strName.Substring(nOpen + 1).TrimEnd(']'),
                    m_strMetricUnit = item.Unit,
                    m_fMetricMin = item.Min,
                    m_fMetricMax = item.Max,
                    m_fMetricInterval = item.Interval,
                    m_nMinorTick = item.Minor,
                    m_nDecimals = item.Decimals,
                    m_Kind = item.Kind,
                    m_bModuleData = i <= 7 || i >= 44,
                };
            }
            // No mode has been reported yet.
            m_BtDataList[0].m_fValue = 0xFF;
            for (int i = 0; i < m_strReadOnlyValueSetting.Length; i++) m_strReadOnlyValueSetting[i] = "";
            changeUnit();
        }

        /// <summary>
        /// Takes the settings the pages keep in the application properties (as strings).
        /// </summary>
        public void loadSettings(IDictionary<string, object> properties)
        {
            int Int(string key, int def) => properties.TryGetValue(key, out var v) && int.TryParse(v?.ToString(), out var n) ? n : def;
            float Float(string key, float def) => properties.TryGetValue(key, out var v) && float.TryParse(v?.ToString(), out var f) ? f : def;
            bool Bool(string key, bool def) => properties.TryGetValue(key, out var v) && bool.TryParse(v?.ToString(), out var b) ? b : def;

            m_nGaugeTheme = Int("GaugeTheme", m_nGaugeTheme);
            m_nGaugeColor = Int("GaugeColor", m_nGaugeColor);
            m_nBoostMaxValue = Int("BoostMaxValue", m_nBoostMaxValue);
            m_nShiftIndicator = Int("ShiftIndicator", m_nShiftIndicator);
            m_bAutoConnect = Bool("AutoConnect", m_bAutoConnect);
            m_bUnitConvTemp = Bool("UnitConvTemp", m_bUnitConvTemp);
            m_bUnitConvPressure = Bool("UnitConvPressure", m_bUnitConvPressure);
            m_bUnitConvSpeed = Bool("UnitConvSpeed", m_bUnitConvSpeed);
            m_nWotAutoLogTimeOut = Int("WotAutoLogTimeOut", m_nWotAutoLogTimeOut);
            m_nWotAutoLogThreshold = Int("WotAutoLogThreshold", m_nWotAutoLogThreshold);
            m_bIgnoreAutoLog = Bool("IgnoreAutoLog", m_bIgnoreAutoLog);
            if (properties.TryGetValue("LogFileSufix", out var sufix) && sufix != null) m_strLogFileSufix = sufix.ToString();
            m_bLogSufix = Bool("LogSufix", m_bLogSufix);
            m_bCombineLog = Bool("CombineLog", m_bCombineLog);
            m_fBlt_Meth_BstAdd = Float("WmiSetting_1", m_fBlt_Meth_BstAdd);
            m_fBlt_Meth_BstMin = Float("WmiSetting_2", m_fBlt_Meth_BstMin);
            m_fBlt_Meth_BstMax = Float("WmiSetting_3", m_fBlt_Meth_BstMax);
            m_fBlt_Boost_Offset = Float("Boost_Offset", m_fBlt_Boost_Offset);
            m_fBlt_Map_Offset = Float("Map_Offset", m_fBlt_Map_Offset);
            for (int i = 0; i < 5; i++)
                m_nBlt_ApplyControl_METH[i] = (UInt16)Int("ExtTriggerSetting_1_" + (i + 1), m_nBlt_ApplyControl_METH[i]);
            m_nBlt_Meth_RpmMin = (UInt16)Int("ExtTriggerSetting_2", m_nBlt_Meth_RpmMin);
            m_nBlt_Meth_RpmMax = (UInt16)Int("ExtTriggerSetting_3", m_nBlt_Meth_RpmMax);
            m_nBlt_Meth_TpsMin = (UInt16)Int("ExtTriggerSetting_4", m_nBlt_Meth_TpsMin);
            m_nBlt_Meth_GearMin = (UInt16)Int("ExtTriggerSetting_5", m_nBlt_Meth_GearMin);
            m_fBlt_Meth_SparkMin = Float("ExtTriggerSetting_6", m_fBlt_Meth_SparkMin);
            m_fBlt_Meth_AfrMin = Float("ExtTriggerSetting_7", m_fBlt_Meth_AfrMin);
            changeUnit();
        }

        // ---- unit conversion ----

        float toShown(UnitKind kind, float value)
        {
            if (kind == UnitKind.Temperature && m_bUnitConvTemp) return value * 9f / 5f + 32f;
            if (kind == UnitKind.Pressure && m_bUnitConvPressure) return value * 14.5038f;
            if (kind == UnitKind.Speed && m_bUnitConvSpeed) return value * 0.621371f;
            return value;
        }

        /// <summary>
        /// Applies the unit switches to every reading's unit and dial range; the dial keeps its
        /// number of major steps.
        /// </summary>
        public void changeUnit()
        {
            for (int i = 0; i < nItemCount; i++)
            {
                BtData d = m_BtDataList[i];
                float fMax = d.m_fMetricMax;
                // The boost dials end at the maximum set on the gauge settings.
                if ((i == 3 || i == 4) && m_nBoostMaxValue > 0) fMax = m_nBoostMaxValue;
                int nSteps = Math.Max(1, (int)Math.Round((fMax - d.m_fMetricMin) / d.m_fMetricInterval));
                d.m_fDisplayMin = (float)Math.Floor(toShown(d.m_Kind, d.m_fMetricMin));
                d.m_fDisplayMax = (float)Math.Ceiling(toShown(d.m_Kind, fMax));
                d.m_fInterval = (d.m_fDisplayMax - d.m_fDisplayMin) / nSteps;
                d.m_strUnit = d.m_strMetricUnit;
                if (d.m_Kind == UnitKind.Temperature && m_bUnitConvTemp) d.m_strUnit = "°F";
                if (d.m_Kind == UnitKind.Pressure && m_bUnitConvPressure) d.m_strUnit = "psi";
                if (d.m_Kind == UnitKind.Speed && m_bUnitConvSpeed) d.m_strUnit = "mph";
            }
        }

        // ---- readings from the module's packets ----

        static float pct(int raw) => raw * 100f / 255f;
        static float lambdaAfr(UInt16 raw) => raw * 2f / 65536f * 14.7f;
        static float spark(byte raw) => raw / 2f - 64f;

        /// <summary>
        /// Turns the realtime packet just parsed into the 47 readings, in the unit shown.
        /// </summary>
        public void updateBtData(SysaLia s)
        {
            float[] f = new float[nItemCount];
            f[0] = s.ucDataMode;
            f[1] = s.uiRpm;
            f[2] = s.uiEngineStatus;
            // The pressure inputs are 10-bit A/D counts over 0..5 V at 1 bar per volt, taken
            // against the barometric count read at key-on, plus the offsets set on the
            // methanol injection page.
            f[3] = (s.uiAdIn_BST - s.uiBaro_AD_BST) * 5f / 1023f + m_fBlt_Boost_Offset;
            f[4] = (s.uiAdIn_MAP - s.uiBaro_AD_MAP) * 5f / 1023f + m_fBlt_Map_Offset;
            f[5] = s.uiAdIn_RPS;
            f[6] = s.ucMethPrimeState;
            f[7] = s.ucBlt_BstOverPressure;
            // OBD service 01 scalings.
            f[8] = s.uiDCAN_01_0C_Rpm / 4f;
            f[9] = s.ucDCAN_01_05_CLT - 40;
            f[10] = (s.ucDCAN_01_06_FTRM_S_B1 - 128) * 100f / 128f;
            f[11] = (s.ucDCAN_01_08_FTRM_S_B2 - 128) * 100f / 128f;
            f[12] = s.ucDCAN_01_0D_KPH;
            f[13] = spark(s.ucDCAN_01_0E_Iga);
            f[14] = s.ucDCAN_01_0F_IAT - 40;
            f[15] = pct(s.ucDCAN_01_11_TPS);
            f[16] = s.ucDCAN_01_0B_MAP / 100f;
            f[17] = pct(s.ucDCAN_01_49_APS);
            f[18] = s.ucDCAN_01_33_BARO / 100f;
            f[19] = lambdaAfr(s.uiDCAN_01_34_FARact_B1S1);
            f[20] = lambdaAfr(s.uiDCAN_01_38_FARact_B2S1);
            f[21] = s.uiDCAN_01_3C_CatTemp_B1S1 / 10f - 40f;
            f[22] = s.uiDCAN_01_3D_CatTemp_B2S1 / 10f - 40f;
            f[23] = lambdaAfr(s.uiDCAN_01_44_FARcmd);
            f[24] = s.uiDCAN_01_59_RailP / 10f;
            f[25] = s.uiDCAN_22_Airflow / 100f;
            for (int i = 0; i < 6; i++) f[26 + i] = spark(s.ucDCAN_22_Spark[i]);
            f[32] = s.ucDCAN_22_EngState;
            f[33] = s.ucDCAN_22_EngOilTemp - 40;
            f[34] = s.uiDCAN_22_TmOilTemp - 40;
            f[35] = pct(s.uiDCAN_01_43_AbsLoadVal);
            f[36] = pct(s.ucDCAN_01_04_CalcEngLoad);
            f[37] = s.ucDCAN_22_KnkDetected_B1S1;
            for (int i = 0; i < 6; i++) f[38 + i] = s.ucDCAN_22_Knock[i] / 10f;
            f[44] = s.ucBlt_SpdOutLimited;
            f[45] = s.uiMPCM_CrntAvg / 1000f;
            f[46] = s.uiMPCM_PwmDuty / 10f;

            for (int i = 0; i < nItemCount; i++)
                m_BtDataList[i].m_fValue = toShown(m_BtDataList[i].m_Kind, f[i]);

            Array.Copy(s.ucDCAN_09_VIN, m_ucVin, m_ucVin.Length);
            m_nProtocol = s.uiDCAN_Protocol;
            m_ucKnockDetected = s.ucDCAN_22_KnkDetected_B1S1;
            ObdDtcState = s.uiDCAN_14_DtcEraseState;
            SysaLiaOn = true;
            ObdOn = s.uiDCAN_Protocol != 0;
            bUpdateBtData = true;
        }

        /// <summary>
        /// Takes the user adjustment table the module sent back.
        /// </summary>
        public void updateUserData(SysaLia s)
        {
            for (int i = 0; i < 14; i++)
            {
                m_nMapBoostSetting[i] = s.ucBlt_BSP_AdjTarget[i];
                m_nFuelBiasSetting[i] = (short)s.uiBlt_WRAF_VoltAdj[i];
                m_nDutyBiasSetting[i] = (short)s.uiNtMPCM_pct_PwmOutput[i];
            }
            m_fFlatBoostSetting[0] = s.uiBlt_BSP_FailSafeLimit / 10f;
            m_fFlatBoostSetting[1] = s.ucBlt_ApplyControl_VSS;
            for (int i = 0; i < 5; i++) m_fFlatBoostSetting[2 + i] = s.ucBlt_ApplyControl_IAT[i];
            // The page's read-only lines: knock, VIN, protocol and fault-code state from the module's realtime data.
            m_strReadOnlyValueSetting[4] = getKnockDetection();
            m_strReadOnlyValueSetting[5] = getVinData();
            m_strReadOnlyValueSetting[6] = getProtocol();
            m_strReadOnlyValueSetting[7] = getDtcState();
            m_bUserUpdated = true;
        }

        /// <summary>
        /// Takes the methanol injection settings the module sent back.
        /// </summary>
        public void updateWmiData(SysaLia s)
        {
            for (int i = 0; i < 5; i++) m_nBlt_ApplyControl_METH[i] = s.ucNbMPCM_ApplyControl_METH[i];
            m_nBlt_Meth_RpmMin = s.uiBlt_Meth_RpmMin;
            m_nBlt_Meth_RpmMax = s.uiBlt_Meth_RpmMax;
            m_fBlt_Meth_BstMin = s.uiBlt_Meth_BstMin / 100f;
            m_fBlt_Meth_BstMax = s.uiBlt_Meth_BstMax / 100f;
            m_fBlt_Meth_BstAdd = s.ucBlt_Meth_BstAdd;
            m_nBlt_Meth_TpsMin = s.ucBlt_Meth_TpsMin;
            m_fBlt_Meth_AfrMin = s.uiBlt_Meth_AfrMin / 10f;
            m_nBlt_Meth_GearMin = s.ucBlt_Meth_GearMin;
            m_fBlt_Meth_SparkMin = s.ucBlt_Meth_SparkMin;
            m_bWmiUpdated = true;
        }

        // ---- what the pages read ----

        public bool getSupportFlag(int nIndex) => m_BtDataList[nIndex].m_bModuleData ? SysaLiaOn : ObdOn;

        public string getTitle(int nIndex) => m_BtDataList[nIndex].m_strTitle;

        public string getTitleShort(int nIndex) => m_BtDataList[nIndex].m_strShortTitle;

        public string getItemUnit(int nIndex) => m_BtDataList[nIndex].m_strUnit;

        public float getItemGaugeMin(int nIndex) => m_BtDataList[nIndex].m_fDisplayMin;

        public float getItemGaugeMax(int nIndex) => m_BtDataList[nIndex].m_fDisplayMax;

        /// <summary>Chart range of a reading: the same as its dial.</summary>
        public float getItemMin(int nIndex) => m_BtDataList[nIndex].m_fDisplayMin;

        public float getItemMax(int nIndex) => m_BtDataList[nIndex].m_fDisplayMax;

        /// <summary>Major tick spacing of the dial (every caller asks for the dial's: bGauge is true).</summary>
        public float getItemInterval(int nIndex, bool bGauge) => m_BtDataList[nIndex].m_fInterval;

        /// <summary>Minor ticks between two major ones; 0 for readings that are states, which do not animate.</summary>
        public int getItemMinorTick(int nIndex, bool bGauge) => m_BtDataList[nIndex].m_nMinorTick;

        public float getObdValue(int nIndex) => m_BtDataList[nIndex].m_fValue;

        /// <summary>The needle position: the reading, or the dial's start while it is not supported.</summary>
        public float getGaugeValue(int nIndex) => getSupportFlag(nIndex) ? m_BtDataList[nIndex].m_fValue : m_BtDataList[nIndex].m_fDisplayMin;

        /// <summary>The reading as text with its decimals, and its unit when bUnit is set; "-" while not supported.</summary>
        public string getValueString(int nIndex, bool bUnit)
        {
            BtData d = m_BtDataList[nIndex];
            if (!getSupportFlag(nIndex)) return "-";
            string str = d.m_fValue.ToString("F" + d.m_nDecimals, CultureInfo.InvariantCulture);
            return bUnit && d.m_strUnit.Length > 0 ? str + " " + d.m_strUnit : str;
        }

        public string getKnockDetection()
        {
            if (!SysaLiaOn) return "";
            return m_ucKnockDetected == 0 ? "No Knock" : string.Format("Knock Detected ({0})", m_ucKnockDetected);
        }

        public string getVinData()
        {
            var sb = new StringBuilder();
            foreach (byte b in m_ucVin) if (b >= 0x20 && b < 0x7F) sb.Append((char)b);
            return sb.ToString();
        }

        public string getProtocol()
        {
            switch (m_nProtocol)
            {
                case 0: return "Not Connected";
                case 1: return "ISO 15765-4 CAN (11 bit, 500 kbaud)";
                case 2: return "ISO 15765-4 CAN (29 bit, 500 kbaud)";
                case 3: return "ISO 15765-4 CAN (11 bit, 250 kbaud)";
                case 4: return "ISO 15765-4 CAN (29 bit, 250 kbaud)";
                default: return string.Format("Protocol {0}", m_nProtocol);
            }
        }

        public string getDtcState()
        {
            switch (ObdDtcState)
            {
                case 1: return AppResources.RequestDtcClear;
                case 2: return AppResources.FinishDtcCode;
                case 3: return AppResources.FailtDtcClear;
                default: return "";
            }
        }
    }
}
