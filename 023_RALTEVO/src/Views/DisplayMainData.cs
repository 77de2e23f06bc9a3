/*
 * Builds, once, a static list of main-gauge choices: the twelve resource-backed gauge labels with
 * Counts 0 to 11, followed by six auxiliary entries whose Counts are fixed codes from 1001 upward
 * rather than list positions. ToString tags an entry's label for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using RALTEVO.Services;

namespace RALTEVO.Views
{
    /// <summary>
    /// ゲージ表示ページ選択用リストクラス
    /// </summary>
    public class DisplayMainData
    {
        // メインゲージ表示用データリスト
        public string strMainGauge { get; set; }
        // リストカウンタ
        public int Counts { get; set; }
        // メインゲージ表示用データ
        static string[] m_strGaugeList = new string[] { AppResources.GaugeItem1, AppResources.GaugeItem2, AppResources.GaugeItem3
                                           , AppResources.GaugeItem4, AppResources.GaugeItem5, AppResources.GaugeItem6
                                           , AppResources.GaugeItem7, AppResources.GaugeItem8, AppResources.GaugeItem9
                                           , AppResources.GaugeItem10, AppResources.GaugeItem11, AppResources.GaugeItem12
        };
        /**
        * @brief   メインゲージ表示リスト
        * @param   なし
        * @return  なし
        */
        public static List<DisplayMainData> Mains { get; set; }
        static DisplayMainData()

        {
            Mains = new List<DisplayMainData>();
            // Range(0, 12) yields 0 through 11, so each array label is added at the matching list
            // index with Counts equal to that index; the array is already filled here because
            // static field initializers run before the static constructor body.
            foreach (var num in System.Linq.Enumerable.Range(0, m_strGaugeList.Length))
            {
                Mains.Add(new DisplayMainData { strMainGauge = m_strGaugeList[num], Counts = num });
            }
            // AuxEcu Start
            Mains.Add(new DisplayMainData { strMainGauge = AppResources.AuxEcuItem2, Counts = 1001 });
            // From the auxiliary block on, Counts no longer matches the index: AuxEcuItem2 sits at
            // index 12 with Counts 1001, and this entry sits at index 13 with Counts 1003.
            Mains.Add(new DisplayMainData { strMainGauge = AppResources.AuxEcuItem4, Counts = 1003 });
            Mains.Add(new DisplayMainData { strMainGauge = AppResources.AuxEcuItem5, Counts = 1004 });
            Mains.Add(new DisplayMainData { strMainGauge = AppResources.AuxEcuItem6, Counts = 1005 });
            Mains.Add(new DisplayMainData { strMainGauge = AppResources.AuxEcuItem7, Counts = 1006 });
            Mains.Add(new DisplayMainData { strMainGauge = AppResources.AuxEcuItem8, Counts = 1007 });
            // AuxEcu End

        }

        /**
        * @brief   表示文字列取得
        * @param   なし
        * @return  表示文字列
        */
        public override string ToString()
        {
            // The label follows the tag directly, with no separator between "Initial_Item" and the
            // label text.
            return string.Format("Initial_Item{0}", strMainGauge);
        }
    }//public class DisplayMainData
}//namespace RALTEVO.Views
