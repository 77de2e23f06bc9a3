/*
 * Builds, once, a fixed static catalogue of 47 selectable gauge entries for a gauge-selection
 * list, each pairing a display label with an integer position. The static constructor fills the
 * shared Gauges list in a fixed order so that each entry's Counts equals both its list index and
 * the two-digit number at the start of its label, from 0 to 46. ToString turns an entry into a
 * tagged string built from that label. The twelve-item resource array is filled by its field
 * initializer during type initialization, before the static constructor body runs.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using System.Reflection;
using RALTEVO.Services;

namespace RALTEVO.Views
{
    /// <summary>
    /// ゲージ表示ページ選択用リストクラス
    /// </summary>
    public class DisplayGaugeData
    {
        // 汎用ゲージ表示用データリスト
        public string strDisplayGauge { get; set; }
        // リストカウンタ
        public int Counts { get; set; }
        // メインゲージ表示用データ
        static string[] m_strGaugeList = new string[] { AppResources.GaugeItem1, AppResources.GaugeItem2, AppResources.GaugeItem3
                                           , AppResources.GaugeItem4, AppResources.GaugeItem5, AppResources.GaugeItem6
                                           , AppResources.GaugeItem7, AppResources.GaugeItem8, AppResources.GaugeItem9
                                           , AppResources.GaugeItem10, AppResources.GaugeItem11, AppResources.GaugeItem12
        };
        /**
        * @brief   汎用ゲージ表示リスト
        * @param   なし
        * @return  なし
        */
        public static List<DisplayGaugeData> Gauges { get; set; }
        /// <summary>
        /// The runtime runs this once, before the first access to Gauges or the first instance is
        /// created, so every reader sees the full list; because Gauges has a public setter, a
        /// caller that assigns it replaces the whole catalogue for all users of this type.
        /// </summary>
        static DisplayGaugeData()
        {
            // Starting from an empty list keeps list index and Counts aligned: the first Add lands
            // at index 0 with Counts 0, the next at index 1 with Counts 1, and so on.
            Gauges = new List<DisplayGaugeData>();
            // Counts is set by hand rather than taken from the list position, so inserting,
            // removing or reordering a line means renumbering every later entry and its label
            // prefix to keep all three in step; for example a new entry placed after 05 would need
            // Counts 6 and prefix "06.", and entries 06 through 46 would each shift up by one.
            Gauges.Add(new DisplayGaugeData { Counts = 0, strDisplayGauge = "00.Module::CONTROL MODE [ᴹMODE]" });
            Gauges.Add(new DisplayGaugeData { Counts = 1, strDisplayGauge = "01.Module::ENGINE SPEED [ᴹE/SPEED]" });
            Gauges.Add(new DisplayGaugeData { Counts = 2, strDisplayGauge = "02.Module::ENGINE STATUS [ᴹE/STATE]" });
            Gauges.Add(new DisplayGaugeData { Counts = 3, strDisplayGauge = "03.Module::BOOST [ᴹBOOST]" });
            Gauges.Add(new DisplayGaugeData { Counts = 4, strDisplayGauge = "04.Module::MAP [ᴹMAP]" });
            Gauges.Add(new DisplayGaugeData { Counts = 5, strDisplayGauge = "05.Module::RPS [ᴹRPS]" });
            // From here the labels drop the "Module::" prefix used by entries 00 to 05 and carry
            // only a description followed by a bracketed short code.
            Gauges.Add(new DisplayGaugeData { Counts = 6, strDisplayGauge = "06.Methane Pump Status [METH_STATUS]" });
            Gauges.Add(new DisplayGaugeData { Counts = 7, strDisplayGauge = "07.Boost Over Pressure State [BOOST_OVER]" });
            Gauges.Add(new DisplayGaugeData { Counts = 8, strDisplayGauge = "08.Engine Speed [E/SPEED]" });
            Gauges.Add(new DisplayGaugeData { Counts = 9, strDisplayGauge = "09.Coolant Temperature [CLT]" });
            Gauges.Add(new DisplayGaugeData { Counts = 10, strDisplayGauge = "10.Fuel Trim Correction(B1) [FTRM_B1]" });
            Gauges.Add(new DisplayGaugeData { Counts = 11, strDisplayGauge = "11.Fuel Trim Correction(B2) [FTRM_B2]" });
            Gauges.Add(new DisplayGaugeData { Counts = 12, strDisplayGauge = "12.Vehicle Speed [V/SPEED]" });
            Gauges.Add(new DisplayGaugeData { Counts = 13, strDisplayGauge = "13.Spark Timing [S/TIMING]" });
            Gauges.Add(new DisplayGaugeData { Counts = 14, strDisplayGauge = "14.Intake Manifold Temperature [IAT]" });
            Gauges.Add(new DisplayGaugeData { Counts = 15, strDisplayGauge = "15.Throttle Valve Position [TPS]" });
            Gauges.Add(new DisplayGaugeData { Counts = 16, strDisplayGauge = "16.Intake Manifold Pressure [MAP]" });
            Gauges.Add(new DisplayGaugeData { Counts = 17, strDisplayGauge = "17.Accel. Pedal Position [APS]" });
            Gauges.Add(new DisplayGaugeData { Counts = 18, strDisplayGauge = "18.Ambient Pressure [BARO]" });
            Gauges.Add(new DisplayGaugeData { Counts = 19, strDisplayGauge = "19.AirFuel Ratio(B1) [AFR_B1]" });
            Gauges.Add(new DisplayGaugeData { Counts = 20, strDisplayGauge = "20.AirFuel Ratio(B2) [AFR_B2]" });
            Gauges.Add(new DisplayGaugeData { Counts = 21, strDisplayGauge = "21.Exhaust Gas Temperature(B1) [EX/GAS_B1]" });
            Gauges.Add(new DisplayGaugeData { Counts = 22, strDisplayGauge = "22.Exhaust Gas Temperature(B2) [EX/GAS_B2]" });
            Gauges.Add(new DisplayGaugeData { Counts = 23, strDisplayGauge = "23.Target Air Fuel Ratio [AFR_CMD]" });
            Gauges.Add(new DisplayGaugeData { Counts = 24, strDisplayGauge = "24.Fuel Rail Pressure [FRP]" });
            Gauges.Add(new DisplayGaugeData { Counts = 25, strDisplayGauge = "25.Airflow [AIRFLOW]" });
            Gauges.Add(new DisplayGaugeData { Counts = 26, strDisplayGauge = "26.Spark Timing #1 [S/TIMING_1]" });
            Gauges.Add(new DisplayGaugeData { Counts = 27, strDisplayGauge = "27.Spark Timing #2 [S/TIMING_2]" });
            Gauges.Add(new DisplayGaugeData { Counts = 28, strDisplayGauge = "28.Spark Timing #3 [S/TIMING_3]" });
            Gauges.Add(new DisplayGaugeData { Counts = 29, strDisplayGauge = "29.Spark Timing #4 [S/TIMING_4]" });
            Gauges.Add(new DisplayGaugeData { Counts = 30, strDisplayGauge = "30.Spark Timing #5 [S/TIMING_5]" });
            Gauges.Add(new DisplayGaugeData { Counts = 31, strDisplayGauge = "31.Spark Timing #6 [S/TIMING_6]" });
            Gauges.Add(new DisplayGaugeData { Counts = 32, strDisplayGauge = "32.Engine Status [E/STATE]" });
            Gauges.Add(new DisplayGaugeData { Counts = 33, strDisplayGauge = "33.Engine Oil Temperature [EOT]" });
            Gauges.Add(new DisplayGaugeData { Counts = 34, strDisplayGauge = "34.Transmission Oil Temperature [TOT]" });
            Gauges.Add(new DisplayGaugeData { Counts = 35, strDisplayGauge = "35.Abs Engine Load [E/LOAD_A]" });
            Gauges.Add(new DisplayGaugeData { Counts = 36, strDisplayGauge = "36.Calc.Engine Load [E/LOAD_C]" });
            Gauges.Add(new DisplayGaugeData { Counts = 37, strDisplayGauge = "37.Knock Detect [KNK_D]" });
            Gauges.Add(new DisplayGaugeData { Counts = 38, strDisplayGauge = "38.Knock Retard Cyl. #1 [KNK_1]" });
            Gauges.Add(new DisplayGaugeData { Counts = 39, strDisplayGauge = "39.Knock Retard Cyl. #2 [KNK_2]" });
            Gauges.Add(new DisplayGaugeData { Counts = 40, strDisplayGauge = "40.Knock Retard Cyl. #3 [KNK_3]" });
            Gauges.Add(new DisplayGaugeData { Counts = 41, strDisplayGauge = "41.Knock Retard Cyl. #4 [KNK_4]" });
            Gauges.Add(new DisplayGaugeData { Counts = 42, strDisplayGauge = "42.Knock Retard Cyl. #5 [KNK_5]" });
            Gauges.Add(new DisplayGaugeData { Counts = 43, strDisplayGauge = "43.Knock Retard Cyl. #6 [KNK_6]" });
            Gauges.Add(new DisplayGaugeData { Counts = 44, strDisplayGauge = "44.Speed Out Limited [SPEED/LTD]" });
            Gauges.Add(new DisplayGaugeData { Counts = 45, strDisplayGauge = "45.Motor Current Avg. [MC/AVG]" });
            // This last entry, Counts 46, makes the list 47 items long, so valid Counts values in
            // this catalogue run 0 through 46.
            Gauges.Add(new DisplayGaugeData { Counts = 46, strDisplayGauge = "46.Motor PWM Duty Output [MP/DUTY]" });
        }

        /**
        * @brief   表示文字列取得
        * @param   なし
        * @return  表示文字列
        */
        public override string ToString()
        {
            // The label is appended straight after the tag with no separator, so the entry with
            // Counts 3 yields "Gauge_Item03.Module::BOOST [ᴹBOOST]"; the Counts value itself is
            // not part of the result.
            return string.Format("Gauge_Item{0}", strDisplayGauge);
        }
    }//public class DisplayGaugeData
}//namespace RALTEVO.Views
