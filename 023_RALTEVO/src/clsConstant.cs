/*
 * Holds compile-time defaults and lookup values for an app that shows engine data on gauges and
 * log graphs. Most values come as parallel series keyed by a number suffix. For gauge item N, the
 * PID byte, full name, unit, short label, min, max, scale, interval and request flag all share
 * that N, so adding or reordering an item means editing every series together. A separate block
 * does the same for Aux ECU items, whose indices start at 1000. The rest are gauge and log slot
 * defaults, colour values, display strings and byte codes for status and request messages.
 */
namespace RALTEVO
{
    /// <summary>
    /// Every member is const, so each value is copied into the code that uses it at compile time,
    /// and changing one means rebuilding that code.
    /// </summary>
    internal static class clsConstant
    {
        /// <summary>
        /// The default main index is 4, a value that none of the six nObdGaugeIndex constants below
        /// uses.
        /// </summary>
        public const int nObdDefaultMainIndex = 4;

        /// <summary>
        /// Timeout count of 25. No unit is fixed here, so check the code that reads it before
        /// changing it.
        /// </summary>
        public const int nWaitTimeOut = 25;

        /// <summary>
        /// Six default item indices, one per small gauge, matching nGaugeNumber. They pair
        /// one-to-one with nLogGraphIndex1-6 (1, 12, 6, 7, 17, 9), so the gauges and the first six
        /// log graphs start on the same items.
        /// </summary>
        public const int nObdGaugeIndex1 = 1;
        public const int nObdGaugeIndex2 = 12;
        public const int nObdGaugeIndex3 = 6;
        public const int nObdGaugeIndex4 = 7;
        public const int nObdGaugeIndex5 = 17;
        public const int nObdGaugeIndex6 = 9;

        /// <summary>
        /// Defaults for 24 log graph slots, matching strLog1-24. The first six copy the gauge
        /// indices, and slots 7-24 hold -1, a value that no real index here uses.
        /// </summary>
        public const int nLogGraphIndex1 = 1;
        public const int nLogGraphIndex2 = 12;
        public const int nLogGraphIndex3 = 6;
        public const int nLogGraphIndex4 = 7;
        public const int nLogGraphIndex5 = 17;
        public const int nLogGraphIndex6 = 9;
        public const int nLogGraphIndex7 = -1;
        public const int nLogGraphIndex8 = -1;
        public const int nLogGraphIndex9 = -1;
        public const int nLogGraphIndex10 = -1;
        public const int nLogGraphIndex11 = -1;
        public const int nLogGraphIndex12 = -1;
        public const int nLogGraphIndex13 = -1;
        public const int nLogGraphIndex14 = -1;
        public const int nLogGraphIndex15 = -1;
        public const int nLogGraphIndex16 = -1;
        public const int nLogGraphIndex17 = -1;
        public const int nLogGraphIndex18 = -1;
        public const int nLogGraphIndex19 = -1;
        public const int nLogGraphIndex20 = -1;
        public const int nLogGraphIndex21 = -1;
        public const int nLogGraphIndex22 = -1;
        public const int nLogGraphIndex23 = -1;
        public const int nLogGraphIndex24 = -1;

        public const int nAuxItemNumber = 6;

        /// <summary>
        /// Six small gauges, matching nObdGaugeIndex1-6, strGauge1-6 and the numbered setting icons
        /// and titles. The main gauge has its own separate constants on top of these.
        /// </summary>
        public const int nGaugeNumber = 6;

        /// <summary>
        /// Total of 40 OBD items. All non-negative gauge and log defaults above are at most 17, so
        /// they fall below this count.
        /// </summary>
        public const int nObdItemNumber = 40;

        /// <summary>
        /// Long names of the eight Aux ECU items. Item N pairs with strAuxEcuShortN, nAuxEcuIndexN,
        /// its min/max pair, fAuxEcuScaleN and fAuxEcuIntervalN.
        /// </summary>
        public const string strAuxEcuItem1 = "Aux. ECU Mode";
        public const string strAuxEcuItem2 = "Aux. ECU Engine RPM";
        public const string strAuxEcuItem3 = "Aux. ECU Engine Status";
        public const string strAuxEcuItem4 = "Aux. ECU BOOST";
        public const string strAuxEcuItem5 = "Aux. ECU MAP";
        public const string strAuxEcuItem6 = "Aux. ECU RPS A/D";
        public const string strAuxEcuItem7 = "Ecu. Atf Temp";
        public const string strAuxEcuItem8 = "Ecu. Eng. Oil Temp";

        /// <summary>
        /// Short labels for the same eight Aux ECU items, in the same order.
        /// </summary>
        public const string strAuxEcuShort1 = "E-MODE";
        public const string strAuxEcuShort2 = "E-RPM";
        public const string strAuxEcuShort3 = "E-STATUS";
        public const string strAuxEcuShort4 = "BOOST";
        public const string strAuxEcuShort5 = "MAP";
        public const string strAuxEcuShort6 = "RPS";
        public const string strAuxEcuShort7 = "ATF-T";
        public const string strAuxEcuShort8 = "ENG-T";

        /// <summary>
        /// Aux ECU indices run from 1000 to 1007 in step with the item number (index = 999 + N), so
        /// item 3 is 1002. This block stays clear of every OBD gauge and log value above, which are
        /// at most 17 or -1.
        /// </summary>
        public const int nAuxEcuIndex1 = 1000;
        public const int nAuxEcuIndex2 = 1001;
        public const int nAuxEcuIndex3 = 1002;
        public const int nAuxEcuIndex4 = 1003;
        public const int nAuxEcuIndex5 = 1004;
        public const int nAuxEcuIndex6 = 1005;
        public const int nAuxEcuIndex7 = 1006;
        public const int nAuxEcuIndex8 = 1007;
        /// <summary>
        /// Start and end equal the first and last index, so testing 1000 &lt;= i &lt;= 1007 covers
        /// all eight Aux ECU items and nothing else.
        /// </summary>
        public const int nAuxEcuIndexStart = 1000;
        public const int nAuxEcuIndexEnd = 1007;

        /// <summary>
        /// Raw min/max per Aux ECU item. Items 7 and 8 share -40..215, the only negative floors in
        /// this series.
        /// </summary>
        public const int nAuxEcuItem1_Min = 0;
        public const int nAuxEcuItem1_Max = 3;
        public const int nAuxEcuItem2_Min = 0;
        public const int nAuxEcuItem2_Max = 7000;
        public const int nAuxEcuItem3_Min = 0;
        public const int nAuxEcuItem3_Max = 6;
        public const int nAuxEcuItem4_Min = 0;
        public const int nAuxEcuItem4_Max = 3;
        public const int nAuxEcuItem5_Min = 0;
        public const int nAuxEcuItem5_Max = 3;
        public const int nAuxEcuItem6_Min = 0;
        public const int nAuxEcuItem6_Max = 70000;
        public const int nAuxEcuItem7_Min = -40;
        public const int nAuxEcuItem7_Max = 215;
        public const int nAuxEcuItem8_Min = -40;
        public const int nAuxEcuItem8_Max = 215;

        /// <summary>
        /// Scale per Aux ECU item. Items 2 and 6 use 1000 and 10000, matching their intervals and
        /// their large maxima (7000 and 70000), while the other items stay at 1.
        /// </summary>
        public const float fAuxEcuScale1 = 1.0F;
        public const float fAuxEcuScale2 = 1000.0F;
        public const float fAuxEcuScale3 = 1.0F;
        public const float fAuxEcuScale4 = 1.0F;
        public const float fAuxEcuScale5 = 1.0F;
        public const float fAuxEcuScale6 = 10000.0F;
        public const float fAuxEcuScale7 = 1.0F;
        public const float fAuxEcuScale8 = 1.0F;

        /// <summary>
        /// Interval per Aux ECU item, with worked counts. Item 2 spans 0..7000 in steps of 1000,
        /// giving seven intervals. Items 4 and 5 span 0..3 in steps of 0.5, giving six. Item 6
        /// spans 0..70000 in steps of 10000, giving seven.
        /// </summary>
        public const float fAuxEcuInterval1 = 1.0F;
        public const float fAuxEcuInterval2 = 1000.0F;
        public const float fAuxEcuInterval3 = 1.0F;
        public const float fAuxEcuInterval4 = 0.5F;
        public const float fAuxEcuInterval5 = 0.5F;
        public const float fAuxEcuInterval6 = 10000.0F;
        public const float fAuxEcuInterval7 = 40.0F;
        public const float fAuxEcuInterval8 = 40.0F;

        /// <summary>
        /// Gauge names. strGaugeMain has the same text as strSettingGaugeTitleMain below, while the
        /// numbered gauges use different texts from their DISPLAY GAUGE titles.
        /// </summary>
        public const string strGaugeMain = "MAIN GAUGE";
        public const string strGauge1 = "GAUGE1";
        public const string strGauge2 = "GAUGE2";
        public const string strGauge3 = "GAUGE3";
        public const string strGauge4 = "GAUGE4";
        public const string strGauge5 = "GAUGE5";
        public const string strGauge6 = "GAUGE6";

        /// <summary>
        /// One label per log slot, 24 in all, matching nLogGraphIndex1-24.
        /// </summary>
        public const string strLog1 = "LOG1";
        public const string strLog2 = "LOG2";
        public const string strLog3 = "LOG3";
        public const string strLog4 = "LOG4";
        public const string strLog5 = "LOG5";
        public const string strLog6 = "LOG6";
        public const string strLog7 = "LOG7";
        public const string strLog8 = "LOG8";
        public const string strLog9 = "LOG9";
        public const string strLog10 = "LOG10";
        public const string strLog11 = "LOG11";
        public const string strLog12 = "LOG12";
        public const string strLog13 = "LOG13";
        public const string strLog14 = "LOG14";
        public const string strLog15 = "LOG15";
        public const string strLog16 = "LOG16";
        public const string strLog17 = "LOG17";
        public const string strLog18 = "LOG18";
        public const string strLog19 = "LOG19";
        public const string strLog20 = "LOG20";
        public const string strLog21 = "LOG21";
        public const string strLog22 = "LOG22";
        public const string strLog23 = "LOG23";
        public const string strLog24 = "LOG24";

        /// <summary>
        /// Request bytes for the 13 gauge items, in the same order as the name, unit, short label
        /// and range series below. For example, item 5 (0x0C) lines up with "Engine RPM", "rpm",
        /// "Rev" and a range of 0..7000.
        /// </summary>
        public const byte nPidGaugeItem1 = 0x04;
        public const byte nPidGaugeItem2 = 0x05;
        public const byte nPidGaugeItem3 = 0x59;
        public const byte nPidGaugeItem4 = 0x0B;
        public const byte nPidGaugeItem5 = 0x0C;
        public const byte nPidGaugeItem6 = 0x0D;
        public const byte nPidGaugeItem7 = 0x0E;
        public const byte nPidGaugeItem8 = 0x0F;
        public const byte nPidGaugeItem9 = 0x10;
        public const byte nPidGaugeItem10 = 0x45;
        public const byte nPidGaugeItem11 = 0x5A;
        public const byte nPidGaugeItem12 = 0x5E;
        public const byte nPidGaugeItem13 = 0x65;

        /// <summary>
        /// Full names of the gauge items, where name N matches nPidGaugeItemN.
        /// </summary>
        public const string strGaugeItem1 = "Calculated Engine Load";
        public const string strGaugeItem2 = "Engine Coolant Temperature";
        public const string strGaugeItem3 = "Fuel Rail Absolute Pressure";
        public const string strGaugeItem4 = "Intake Manifold Absolute Pressure";
        public const string strGaugeItem5 = "Engine RPM";
        public const string strGaugeItem6 = "Vehicle Speed";
        public const string strGaugeItem7 = "Timing Advance";
        public const string strGaugeItem8 = "Intake Air Temperature";
        public const string strGaugeItem9 = "Air Flow Rate from Mass Air Flow Sensor";
        public const string strGaugeItem10 = "Relative Throttle Position";
        public const string strGaugeItem11 = "Relative Accelerator Pedal Position";
        public const string strGaugeItem12 = "Engine Fuel Rate";
        public const string strGaugeItem13 = "Gear";

        /// <summary>
        /// Units in item order. Items 2 and 8 share ℃, items 3 and 4 share Bar, and items 1, 10 and
        /// 11 share %.
        /// </summary>
        public const string strGaugeUnit1 = "%";
        public const string strGaugeUnit2 = "℃";
        public const string strGaugeUnit3 = "Bar";
        public const string strGaugeUnit4 = "Bar";
        public const string strGaugeUnit5 = "rpm";
        public const string strGaugeUnit6 = "km/h";
        public const string strGaugeUnit7 = "°";
        public const string strGaugeUnit8 = "℃";
        public const string strGaugeUnit9 = "mg/s";
        public const string strGaugeUnit10 = "%";
        public const string strGaugeUnit11 = "%";
        public const string strGaugeUnit12 = "L/h";
        public const string strGaugeUnit13 = "";

        /// <summary>
        /// Short labels, again in item order, where label N matches strGaugeItemN.
        /// </summary>
        public const string strGaugeShort1 = "LOAD";
        public const string strGaugeShort2 = "COOLANT";
        public const string strGaugeShort3 = "FRP";
        public const string strGaugeShort4 = "INTAKE";
        public const string strGaugeShort5 = "Rev";
        public const string strGaugeShort6 = "SPEED";
        public const string strGaugeShort7 = "TDC";
        public const string strGaugeShort8 = "IAT";
        public const string strGaugeShort9 = "MAF";
        public const string strGaugeShort10 = "THROTTLE";
        public const string strGaugeShort11 = "ACC.";
        public const string strGaugeShort12 = "FUEL";
        public const string strGaugeShort13 = "GEAR";

        /// <summary>
        /// Each gauge item has a min, max, scale and interval. Worked spans: item 1 runs 0..100 by
        /// 10, giving ten steps. Item 2 runs -30..120 by 10, giving fifteen. Item 3 runs 0..1000 by
        /// 100, giving ten, with a scale of 100. Item 6 runs 0..300 by 50, giving six, with a scale
        /// of 10.
        /// </summary>
        public const int nGaugeItem1_Min = 0;
        public const int nGaugeItem1_Max = 100;
        public const float fGaugeItem1_Scale = 1.0F;
        public const float fGaugeItem1_Interval = 10.0F;
        public const int nGaugeItem2_Min = -30;
        public const int nGaugeItem2_Max = 120;
        public const float fGaugeItem2_Scale = 1.0F;
        public const float fGaugeItem2_Interval = 10.0F;
        public const int nGaugeItem3_Min = 0;
        public const int nGaugeItem3_Max = 1000;
        public const float fGaugeItem3_Scale = 100.0F;
        public const float fGaugeItem3_Interval = 100.0F;
        public const int nGaugeItem4_Min = 0;
        public const int nGaugeItem4_Max = 5;
        public const float fGaugeItem4_Scale = 1.0F;
        public const float fGaugeItem4_Interval = 1.0F;
        /// <summary>
        /// Item 5 uses 0..7000 with a scale and interval of 1000, giving seven intervals. This is
        /// the same range and scale as Aux ECU item 2.
        /// </summary>
        public const int nGaugeItem5_Min = 0;
        public const int nGaugeItem5_Max = 7000;
        public const float fGaugeItem5_Scale = 1000.0F;
        public const float fGaugeItem5_Interval = 1000.0F;
        public const int nGaugeItem6_Min = 0;
        public const int nGaugeItem6_Max = 300;
        public const float fGaugeItem6_Scale = 10.0F;
        public const float fGaugeItem6_Interval = 50.0F;
        public const int nGaugeItem7_Min = -20;
        public const int nGaugeItem7_Max = 40;
        public const float fGaugeItem7_Scale = 1.0F;
        public const float fGaugeItem7_Interval = 10.0F;
        public const int nGaugeItem8_Min = -30;
        public const int nGaugeItem8_Max = 70;
        public const float fGaugeItem8_Scale = 1.0F;
        public const float fGaugeItem8_Interval = 10.0F;
        /// <summary>
        /// Item 9 runs 0..1500 in steps of 100, giving fifteen intervals, with a scale of 10 like
        /// item 6.
        /// </summary>
        public const int nGaugeItem9_Min = 0;
        public const int nGaugeItem9_Max = 1500;
        public const float fGaugeItem9_Scale = 10.0F;
        public const float fGaugeItem9_Interval = 100.0F;
        public const int nGaugeItem10_Min = 0;
        public const int nGaugeItem10_Max = 100;
        public const float fGaugeItem10_Scale = 1.0F;
        public const float fGaugeItem10_Interval = 10.0F;
        public const int nGaugeItem11_Min = 0;
        public const int nGaugeItem11_Max = 100;
        public const float fGaugeItem11_Scale = 1.0F;
        public const float fGaugeItem11_Interval = 10.0F;
        public const int nGaugeItem12_Min = 0;
        public const int nGaugeItem12_Max = 100;
        public const float fGaugeItem12_Scale = 1.0F;
        public const float fGaugeItem12_Interval = 10.0F;
        /// <summary>
        /// Item 13 has min and max both set to 0, a zero-width range. It is also the only item
        /// whose request flag below is false.
        /// </summary>
        public const int nGaugeItem13_Min = 0;
        public const int nGaugeItem13_Max = 0;
        public const float fGaugeItem13_Scale = 1.0F;
        public const float fGaugeItem13_Interval = 1.0F;

        /// <summary>
        /// Request flag per gauge item. Items 1-12 are true and only item 13 is false, so adding an
        /// item means adding a flag here too.
        /// </summary>
        public const bool bGaugeItem1Request = true;
        public const bool bGaugeItem2Request = true;
        public const bool bGaugeItem3Request = true;
        public const bool bGaugeItem4Request = true;
        public const bool bGaugeItem5Request = true;
        public const bool bGaugeItem6Request = true;
        public const bool bGaugeItem7Request = true;
        public const bool bGaugeItem8Request = true;
        public const bool bGaugeItem9Request = true;
        public const bool bGaugeItem10Request = true;
        public const bool bGaugeItem11Request = true;
        public const bool bGaugeItem12Request = true;
        public const bool bGaugeItem13Request = false;

        /// <summary>
        /// Icon file per gauge setting. All seven, main included, name the same file.
        /// </summary>
        public const string strSettingIconMain = "Setting.png";
        public const string strSettingIcon1 = "Setting.png";
        public const string strSettingIcon2 = "Setting.png";
        public const string strSettingIcon3 = "Setting.png";
        public const string strSettingIcon4 = "Setting.png";
        public const string strSettingIcon5 = "Setting.png";
        public const string strSettingIcon6 = "Setting.png";

        /// <summary>
        /// Titles for the settings of the main gauge and gauges 1-6, seven entries matching the
        /// icon set above.
        /// </summary>
        public const string strSettingGaugeTitleMain = "MAIN GAUGE";
        public const string strSettingGaugeTitle1 = "DISPLAY GAUGE #1";
        public const string strSettingGaugeTitle2 = "DISPLAY GAUGE #2";
        public const string strSettingGaugeTitle3 = "DISPLAY GAUGE #3";
        public const string strSettingGaugeTitle4 = "DISPLAY GAUGE #4";
        public const string strSettingGaugeTitle5 = "DISPLAY GAUGE #5";
        public const string strSettingGaugeTitle6 = "DISPLAY GAUGE #6";

        /// <summary>
        /// Paired disable/enable colours for each gauge part. Every disable value is the same, so
        /// disabled parts match each other. The font, tick and label enable values share one value,
        /// while the needle, outline and pivot enable values share another.
        /// </summary>
        public const uint clrGaugeDisableFontBrush = 0xFF808080;
        public const uint clrGaugeEnableFontBrush = 0xFFFFFFFF;
        public const uint clrGaugeDisableMajorTickBrush = 0xFF808080;
        public const uint clrGaugeEnableMajorTickBrush = 0xFFFFFFFF;
        public const uint clrGaugeDisableMinorTickBrush = 0xFF808080;
        public const uint clrGaugeEnableMinorTickBrush = 0xFFFFFFFF;
        public const uint clrGaugeDisableLabelBrush = 0xFF808080;
        public const uint clrGaugeEnableLabelBrush = 0xFFFFFFFF;
        public const uint clrGaugeDisableNeedleBrush = 0xFF808080;
        public const uint clrGaugeEnableNeedleBrush = 0xFFE94709;
        public const uint clrGaugeDisableNeedleOutlineBrush = 0xFF808080;
        public const uint clrGaugeEnableNeedleOutlineBrush = 0xFFE94709;
        public const uint clrGaugeDisableNeedlePivotBrush = 0xFF808080;
        public const uint clrGaugeEnableNeedlePivotBrush = 0xFFE94709;

        /// <summary>
        /// The label font pair reuses the same disable and enable values as the gauge font brushes
        /// above.
        /// </summary>
        public const uint clrLabelDisableFontColor = 0xFF808080;
        public const uint clrLabelEnableFontColor = 0xFFFFFFFF;

        /// <summary>
        /// Status codes as bytes, contiguous from 0 to 4, with one distinct value each.
        /// </summary>
        public const byte DF_MPCM_ST_NORMAL_OFF = 0;
        public const byte DF_MPCM_ST_NORMAL_ON = 1;
        public const byte DF_MPCM_ST_PRIME_ON = 2;
        public const byte DF_MPCM_ST_DIAG_FAIL_DRY_RUN = 3;
        public const byte DF_MPCM_ST_DIAG_FAIL_CIRCUIT_OFF = 4;

        /// <summary>
        /// Request codes as bytes. Base requests use 1-7, and each _RTN code is its base code plus
        /// 16 (5 → 21, 6 → 22), so no two codes share a value.
        /// </summary>
        public const byte DF_BLT_REQ_DISP_DATA = 1;
        public const byte DF_BLT_REQ_MODE_CHANGE = 2;
        public const byte DF_BLT_REQ_DTC_READ = 3;
        public const byte DF_BLT_REQ_DTC_CLEAR = 4;
        public const byte DF_BLT_REQ_USER_DATA = 5;
        public const byte DF_BLT_REQ_USER_DATA_RTN = 21;
        public const byte DF_BLT_REQ_METH_DATA = 6;
        public const byte DF_BLT_REQ_METH_DATA_RTN = 22;
        public const byte DF_BLT_REQ_METH_PRIME = 7;
    }
}
