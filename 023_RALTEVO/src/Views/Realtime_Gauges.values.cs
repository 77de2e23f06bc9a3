/*
 * Keeps a page of six dial gauges, slots A to F, in step with the BluetoothDataViewModel held in
 * BindingContext, in whichever of two layouts, Realtime_Gauges_V or Realtime_Gauges_H, is the page
 * content. setGaugeInfo gives each slot its scale range, tick spacing, title and scale label from
 * the view-model item that m_nGaugeIndex names, once per layout, guarded by m_bGaugeInfoV and
 * m_bGaugeInfoH. setGaugeValue then moves both pointers of each supported slot to the item's
 * value, clamped to the scale bounds, writes the value text and swaps the status icons. It ends by
 * passing the value at m_BtDataList[6] to displayMethanPrimeState.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


using RALTEVO.ViewModel;

using Application = Xamarin.Forms.Application;

namespace RALTEVO.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Realtime_Gauges : ContentPage
    {
        //=========================================================================================================
        // 계기판 설정 
        //=========================================================================================================    
        private void setGaugeInfo()
        {
            // BindingContext must be a BluetoothDataViewModel. Otherwise the as-cast gives null
            // and the first member access below throws NullReferenceException.
            BluetoothDataViewModel m_BluetoothDataViewModel = this.BindingContext as BluetoothDataViewModel;

            // The page content is compared by reference with the Realtime_Gauges_V layout. Any
            // other content, including the H layout, takes the else branch and configures the _H
            // controls.
            if (this.Content == Realtime_Gauges_V)
            {
                // m_bGaugeInfoV makes this a one-time setup for the V layout. While it stays true,
                // later calls do nothing here, so changing m_nGaugeIndex or m_strGaugeScale alone
                // does not reconfigure the dials.
                if (!m_bGaugeInfoV)
                {
                    // The flag is set before any control is touched. If a getter below throws
                    // partway, the flag is already true and later calls skip this layout, leaving
                    // the dials part configured.
                    m_bGaugeInfoV = true;

                    // Slot A shows the view-model item whose index is m_nGaugeIndex[0]. Its gauge
                    // min and max become the scale's StartValue and EndValue, which setGaugeValue
                    // later uses as clamp bounds. For example, min 0 and max 8000 give a dial from
                    // 0 to 8000.
                    Gauge_A_V.Scales[0].StartValue = (double)m_BluetoothDataViewModel.getItemGaugeMin(m_nGaugeIndex[0]);
                    Gauge_A_V.Scales[0].EndValue = (double)m_BluetoothDataViewModel.getItemGaugeMax(m_nGaugeIndex[0]);
                    // Interval and minor-tick count come from the same item. The minor-tick count
                    // read here is also what decides below whether slot A's needle and range
                    // animate.
                    Gauge_A_V.Scales[0].Interval = (double)m_BluetoothDataViewModel.getItemInterval(m_nGaugeIndex[0], true);
                    Gauge_A_V.Scales[0].MinorTicksPerInterval = (double)m_BluetoothDataViewModel.getItemMinorTick(m_nGaugeIndex[0], true);
                    Title_A_V.Text = m_BluetoothDataViewModel.getTitleShort(m_nGaugeIndex[0]);
                    // Clearing the value text keeps a reading from an earlier item off the dial.
                    // setGaugeValue refills it only when the item is supported and bUpdateBtData
                    // is true.
                    Value_A_V.Text = "";
                    // The scale label comes from m_strGaugeScale at the same slot position, so
                    // that array and m_nGaugeIndex must both hold at least six entries.
                    Scale_A_V.Text = m_strGaugeScale[0];

                    // Slot B repeats slot A's setup with m_nGaugeIndex[1] and m_strGaugeScale[1].
                    Gauge_B_V.Scales[0].StartValue = (double)m_BluetoothDataViewModel.getItemGaugeMin(m_nGaugeIndex[1]);
                    Gauge_B_V.Scales[0].EndValue = (double)m_BluetoothDataViewModel.getItemGaugeMax(m_nGaugeIndex[1]);
                    Gauge_B_V.Scales[0].Interval = (double)m_BluetoothDataViewModel.getItemInterval(m_nGaugeIndex[1], true);
                    Gauge_B_V.Scales[0].MinorTicksPerInterval = (double)m_BluetoothDataViewModel.getItemMinorTick(m_nGaugeIndex[1], true);
                    Title_B_V.Text = m_BluetoothDataViewModel.getTitleShort(m_nGaugeIndex[1]);
                    Value_B_V.Text = "";
                    Scale_B_V.Text = m_strGaugeScale[1];

                    // Slot C uses position 2 of both arrays.
                    Gauge_C_V.Scales[0].StartValue = (double)m_BluetoothDataViewModel.getItemGaugeMin(m_nGaugeIndex[2]);
                    Gauge_C_V.Scales[0].EndValue = (double)m_BluetoothDataViewModel.getItemGaugeMax(m_nGaugeIndex[2]);
                    Gauge_C_V.Scales[0].Interval = (double)m_BluetoothDataViewModel.getItemInterval(m_nGaugeIndex[2], true);
                    Gauge_C_V.Scales[0].MinorTicksPerInterval = (double)m_BluetoothDataViewModel.getItemMinorTick(m_nGaugeIndex[2], true);
                    Title_C_V.Text = m_BluetoothDataViewModel.getTitleShort(m_nGaugeIndex[2]);
                    Value_C_V.Text = "";
                    Scale_C_V.Text = m_strGaugeScale[2];

                    // Slot D uses position 3 of both arrays.
                    Gauge_D_V.Scales[0].StartValue = (double)m_BluetoothDataViewModel.getItemGaugeMin(m_nGaugeIndex[3]);
                    Gauge_D_V.Scales[0].EndValue = (double)m_BluetoothDataViewModel.getItemGaugeMax(m_nGaugeIndex[3]);
                    Gauge_D_V.Scales[0].Interval = (double)m_BluetoothDataViewModel.getItemInterval(m_nGaugeIndex[3], true);
                    Gauge_D_V.Scales[0].MinorTicksPerInterval = (double)m_BluetoothDataViewModel.getItemMinorTick(m_nGaugeIndex[3], true);
                    Title_D_V.Text = m_BluetoothDataViewModel.getTitleShort(m_nGaugeIndex[3]);
                    Value_D_V.Text = "";
                    Scale_D_V.Text = m_strGaugeScale[3];

                    // Slot E uses position 4 of both arrays.
                    Gauge_E_V.Scales[0].StartValue = (double)m_BluetoothDataViewModel.getItemGaugeMin(m_nGaugeIndex[4]);
                    Gauge_E_V.Scales[0].EndValue = (double)m_BluetoothDataViewModel.getItemGaugeMax(m_nGaugeIndex[4]);
                    Gauge_E_V.Scales[0].Interval = (double)m_BluetoothDataViewModel.getItemInterval(m_nGaugeIndex[4], true);
                    Gauge_E_V.Scales[0].MinorTicksPerInterval = (double)m_BluetoothDataViewModel.getItemMinorTick(m_nGaugeIndex[4], true);
                    Title_E_V.Text = m_BluetoothDataViewModel.getTitleShort(m_nGaugeIndex[4]);
                    Value_E_V.Text = "";
                    Scale_E_V.Text = m_strGaugeScale[4];

                    // Slot F uses position 5, the last position this page reads from m_nGaugeIndex
                    // and m_strGaugeScale.
                    Gauge_F_V.Scales[0].StartValue = (double)m_BluetoothDataViewModel.getItemGaugeMin(m_nGaugeIndex[5]);
                    Gauge_F_V.Scales[0].EndValue = (double)m_BluetoothDataViewModel.getItemGaugeMax(m_nGaugeIndex[5]);
                    Gauge_F_V.Scales[0].Interval = (double)m_BluetoothDataViewModel.getItemInterval(m_nGaugeIndex[5], true);
                    Gauge_F_V.Scales[0].MinorTicksPerInterval = (double)m_BluetoothDataViewModel.getItemMinorTick(m_nGaugeIndex[5], true);
                    Title_F_V.Text = m_BluetoothDataViewModel.getTitleShort(m_nGaugeIndex[5]);
                    Value_F_V.Text = "";
                    Scale_F_V.Text = m_strGaugeScale[5];

                    // Animation follows the minor-tick count just read back from the scale. A
                    // count of 2 turns animation on for both the needle and the range of slot A,
                    // while 0 or a negative count turns both off.
                    if (Gauge_A_V.Scales[0].MinorTicksPerInterval > 0)
                    {
                        Needle_A_V.EnableAnimation = true;
                        Range_A_V.EnableAnimation = true;
                    }
                    else
                    {
                        Needle_A_V.EnableAnimation = false;
                        Range_A_V.EnableAnimation = false;
                    }
                    // Slot B applies the same minor-tick test to its own needle and range.
                    if (Gauge_B_V.Scales[0].MinorTicksPerInterval > 0)
                    {
                        Needle_B_V.EnableAnimation = true;
                        Range_B_V.EnableAnimation = true;
                    }
                    else
                    {
                        Needle_B_V.EnableAnimation = false;
                        Range_B_V.EnableAnimation = false;
                    }
                    // Slot C applies the same minor-tick test.
                    if (Gauge_C_V.Scales[0].MinorTicksPerInterval > 0)
                    {
                        Needle_C_V.EnableAnimation = true;
                        Range_C_V.EnableAnimation = true;
                    }
                    else
                    {
                        Needle_C_V.EnableAnimation = false;
                        Range_C_V.EnableAnimation = false;
                    }
                    // Slot D applies the same minor-tick test.
                    if (Gauge_D_V.Scales[0].MinorTicksPerInterval > 0)
                    {
                        Needle_D_V.EnableAnimation = true;
                        Range_D_V.EnableAnimation = true;
                    }
                    else
                    {
                        Needle_D_V.EnableAnimation = false;
                        Range_D_V.EnableAnimation = false;
                    }
                    // Slot E applies the same minor-tick test.
                    if (Gauge_E_V.Scales[0].MinorTicksPerInterval > 0)
                    {
                        Needle_E_V.EnableAnimation = true;
                        Range_E_V.EnableAnimation = true;
                    }
                    else
                    {
                        Needle_E_V.EnableAnimation = false;
                        Range_E_V.EnableAnimation = false;
                    }
                    // Slot F applies the same minor-tick test. Each slot is decided on its own, so
                    // one dial can animate while its neighbour does not.
                    if (Gauge_F_V.Scales[0].MinorTicksPerInterval > 0)
                    {
                        Needle_F_V.EnableAnimation = true;
                        Range_F_V.EnableAnimation = true;
                    }
                    else
                    {
                        Needle_F_V.EnableAnimation = false;
                        Range_F_V.EnableAnimation = false;
                    }

                    // disableSetCompoennts runs only on the call that actually configured the V
                    // layout. Calls skipped by m_bGaugeInfoV never reach it.
                    disableSetCompoennts();
                }
            }
            else
            {
                // m_bGaugeInfoH is separate from the V flag. Switching content back and forth
                // configures each layout on its first visit only, and each layout keeps its own
                // scale settings afterwards.
                if (!m_bGaugeInfoH)
                {
                    // As in the V branch, the flag is raised before the controls are set.
                    m_bGaugeInfoH = true;

                    // The H branch sets range, interval, title, value text and scale label for
                    // each slot. It does not set MinorTicksPerInterval or touch needle and range
                    // animation, so those stay as the _H controls already had them.
                    Gauge_A_H.Scales[0].StartValue = (double)m_BluetoothDataViewModel.getItemGaugeMin(m_nGaugeIndex[0]);
                    Gauge_A_H.Scales[0].EndValue = (double)m_BluetoothDataViewModel.getItemGaugeMax(m_nGaugeIndex[0]);
                    Gauge_A_H.Scales[0].Interval = (double)m_BluetoothDataViewModel.getItemInterval(m_nGaugeIndex[0], true);
                    Title_A_H.Text = m_BluetoothDataViewModel.getTitleShort(m_nGaugeIndex[0]);
                    Value_A_H.Text = "";
                    Scale_A_H.Text = m_strGaugeScale[0];

                    // Slot B of the H layout uses m_nGaugeIndex[1] and m_strGaugeScale[1].
                    Gauge_B_H.Scales[0].StartValue = (double)m_BluetoothDataViewModel.getItemGaugeMin(m_nGaugeIndex[1]);
                    Gauge_B_H.Scales[0].EndValue = (double)m_BluetoothDataViewModel.getItemGaugeMax(m_nGaugeIndex[1]);
                    Gauge_B_H.Scales[0].Interval = (double)m_BluetoothDataViewModel.getItemInterval(m_nGaugeIndex[1], true);
                    Title_B_H.Text = m_BluetoothDataViewModel.getTitleShort(m_nGaugeIndex[1]);
                    Value_B_H.Text = "";
                    Scale_B_H.Text = m_strGaugeScale[1];

                    // Slot C of the H layout uses position 2.
                    Gauge_C_H.Scales[0].StartValue = (double)m_BluetoothDataViewModel.getItemGaugeMin(m_nGaugeIndex[2]);
                    Gauge_C_H.Scales[0].EndValue = (double)m_BluetoothDataViewModel.getItemGaugeMax(m_nGaugeIndex[2]);
                    Gauge_C_H.Scales[0].Interval = (double)m_BluetoothDataViewModel.getItemInterval(m_nGaugeIndex[2], true);
                    Title_C_H.Text = m_BluetoothDataViewModel.getTitleShort(m_nGaugeIndex[2]);
                    Value_C_H.Text = "";
                    Scale_C_H.Text = m_strGaugeScale[2];

                    // Slot D of the H layout uses position 3.
                    Gauge_D_H.Scales[0].StartValue = (double)m_BluetoothDataViewModel.getItemGaugeMin(m_nGaugeIndex[3]);
                    Gauge_D_H.Scales[0].EndValue = (double)m_BluetoothDataViewModel.getItemGaugeMax(m_nGaugeIndex[3]);
                    Gauge_D_H.Scales[0].Interval = (double)m_BluetoothDataViewModel.getItemInterval(m_nGaugeIndex[3], true);
                    Title_D_H.Text = m_BluetoothDataViewModel.getTitleShort(m_nGaugeIndex[3]);
                    Value_D_H.Text = "";
                    Scale_D_H.Text = m_strGaugeScale[3];

                    // Slot E of the H layout uses position 4.
                    Gauge_E_H.Scales[0].StartValue = (double)m_BluetoothDataViewModel.getItemGaugeMin(m_nGaugeIndex[4]);
                    Gauge_E_H.Scales[0].EndValue = (double)m_BluetoothDataViewModel.getItemGaugeMax(m_nGaugeIndex[4]);
                    Gauge_E_H.Scales[0].Interval = (double)m_BluetoothDataViewModel.getItemInterval(m_nGaugeIndex[4], true);
                    Title_E_H.Text = m_BluetoothDataViewModel.getTitleShort(m_nGaugeIndex[4]);
                    Value_E_H.Text = "";
                    Scale_E_H.Text = m_strGaugeScale[4];

                    // Slot F of the H layout uses position 5.
                    Gauge_F_H.Scales[0].StartValue = (double)m_BluetoothDataViewModel.getItemGaugeMin(m_nGaugeIndex[5]);
                    Gauge_F_H.Scales[0].EndValue = (double)m_BluetoothDataViewModel.getItemGaugeMax(m_nGaugeIndex[5]);
                    Gauge_F_H.Scales[0].Interval = (double)m_BluetoothDataViewModel.getItemInterval(m_nGaugeIndex[5], true);
                    Title_F_H.Text = m_BluetoothDataViewModel.getTitleShort(m_nGaugeIndex[5]);
                    Value_F_H.Text = "";
                    Scale_F_H.Text = m_strGaugeScale[5];

                    // disableSetCompoennts is called after the H setup in the same way as after
                    // the V setup.
                    disableSetCompoennts();
                }
            }
        }

        //=====================================================================================
        //displayMethanPrimeState
        //=====================================================================================
        private void displayMethanPrimeState(int nState, int nTheme)
        {
            //theme이 0이면 bglau
            if (nTheme == 0)
            {
                // The state picks one of three images. A state below 3 (including 0 and negatives)
                // gives image 4, exactly 4 gives image 2, and 3 or anything above 4 gives image 3.
                // For example, state 2 shows methan_a_4.png and state 5 shows methan_a_3.png.
                if (nState < 3)
                {
                    // Both the h and v images are set whichever layout is showing, so a layout
                    // switch already finds the current state.
                    methan_h_img.Source = "methan_a_4.png";
                    methan_v_img.Source = "methan_a_4.png";
                }
                else if (nState == 4)
                {
                    // Only the exact value 4 reaches this branch.
                    methan_h_img.Source = "methan_a_2.png";
                    methan_v_img.Source = "methan_a_2.png";
                }
                else
                {
                    // This branch is reached by state 3 and by any state greater than 4.
                    methan_h_img.Source = "methan_a_3.png";
                    methan_v_img.Source = "methan_a_3.png";
                }
            }
            //theme이 1이면 orange
            else
            {
                // The else branch catches every theme other than 0, not just 1, and uses the
                // methan_b image set with the same state mapping as above.
                if (nState < 3)
                {
                    // States below 3 map to image 4 in this set as well.
                    methan_h_img.Source = "methan_b_4.png";
                    methan_v_img.Source = "methan_b_4.png";
                }
                else if (nState == 4)
                {
                    // Exactly 4 maps to image 2.
                    methan_h_img.Source = "methan_b_2.png";
                    methan_v_img.Source = "methan_b_2.png";
                }
                else
                {
                    // State 3 and states above 4 map to image 3.
                    methan_h_img.Source = "methan_b_3.png";
                    methan_v_img.Source = "methan_b_3.png";
                }
            }
        }

        /// <summary>
        /// Refreshes the live readings on each call. The result depends on which layout is the page
        /// content and on the scale bounds setGaugeInfo left on that layout's dials. The
        /// methane-prime state is read first and applied last, after the branch for either layout,
        /// so it updates on every call.
        /// </summary>
        private void setGaugeValue()
        {
            // The BindingContext cast has the same precondition as in setGaugeInfo. In addition,
            // m_BtDataList must have at least seven entries for the index 6 read below.
            BluetoothDataViewModel m_BluetoothDataViewModel = this.BindingContext as BluetoothDataViewModel;
            // fValue is reused slot after slot, so each slot reads its own value before using it.
            float fValue = 0.0f;
            // bSupport is overwritten for each slot before it is tested.
            bool bSupport = false;

            //btdata[6]은 메탄프라임 상태
            int tmpState = (int)m_BluetoothDataViewModel.m_BtDataList[6].m_fValue;

            // tmpState above is the float value cast to int, which truncates toward zero, so 3.9
            // becomes 3. This test picks the same layout branch as in setGaugeInfo.
            if (this.Content == Realtime_Gauges_V)
            {
                // checkSupportComponents gets the slot number and the support flag on every call,
                // supported or not. That gives it the chance to react when an item's support
                // changes between calls.
                bSupport = m_BluetoothDataViewModel.getSupportFlag(m_nGaugeIndex[0]);
                checkSupportComponents(0, bSupport);
                if (bSupport)
                {
                    // When bUpdateBtData is false, the pointers and value text keep whatever the
                    // last update wrote.
                    if (m_BluetoothDataViewModel.bUpdateBtData)
                    {
                        // The value is clamped into the scale bounds before it reaches the
                        // pointers. On a 0 to 8000 scale, 9200 puts both pointers at 8000, -50
                        // puts them at 0, and 3500 is used as is.
                        fValue = m_BluetoothDataViewModel.getGaugeValue(m_nGaugeIndex[0]);

                        if (fValue > Gauge_A_V.Scales[0].EndValue)
                        {
                            // Both pointers of the scale always get the same value, so they move
                            // together.
                            Gauge_A_V.Scales[0].Pointers[0].Value = Gauge_A_V.Scales[0].EndValue;
                            Gauge_A_V.Scales[0].Pointers[1].Value = Gauge_A_V.Scales[0].EndValue;
                        }
                        else if (fValue < Gauge_A_V.Scales[0].StartValue)
                        {
                            // Values below the scale's start pin both pointers to StartValue.
                            Gauge_A_V.Scales[0].Pointers[0].Value = Gauge_A_V.Scales[0].StartValue;
                            Gauge_A_V.Scales[0].Pointers[1].Value = Gauge_A_V.Scales[0].StartValue;
                        }
                        else
                        {
                            // A value inside the bounds, including one equal to either bound, is
                            // passed through unchanged.
                            Gauge_A_V.Scales[0].Pointers[0].Value = fValue;
                            Gauge_A_V.Scales[0].Pointers[1].Value = fValue;
                        }
                        fValue = m_BluetoothDataViewModel.getObdValue(m_nGaugeIndex[0]);
                        // The text is built from getValueString, not from the clamped number, and
                        // is padded with one space on each side. It can therefore show a reading
                        // beyond the dial's range.
                        Value_A_V.Text = " " + m_BluetoothDataViewModel.getValueString(m_nGaugeIndex[0], false) + " ";
                    }
                }

                // Slot B follows the same support, update and clamp steps with m_nGaugeIndex[1].
                bSupport = m_BluetoothDataViewModel.getSupportFlag(m_nGaugeIndex[1]);
                checkSupportComponents(1, bSupport);
                if (bSupport)
                {
                    if (m_BluetoothDataViewModel.bUpdateBtData)
                    {
                        fValue = m_BluetoothDataViewModel.getGaugeValue(m_nGaugeIndex[1]);

                        if (fValue > Gauge_B_V.Scales[0].EndValue)
                        {
                            Gauge_B_V.Scales[0].Pointers[0].Value = Gauge_B_V.Scales[0].EndValue;
                            Gauge_B_V.Scales[0].Pointers[1].Value = Gauge_B_V.Scales[0].EndValue;
                        }
                        else if (fValue < Gauge_B_V.Scales[0].StartValue)
                        {
                            Gauge_B_V.Scales[0].Pointers[0].Value = Gauge_B_V.Scales[0].StartValue;
                            Gauge_B_V.Scales[0].Pointers[1].Value = Gauge_B_V.Scales[0].StartValue;
                        }
                        else
                        {
                            Gauge_B_V.Scales[0].Pointers[0].Value = fValue;
                            Gauge_B_V.Scales[0].Pointers[1].Value = fValue;
                        }
                        fValue = m_BluetoothDataViewModel.getObdValue(m_nGaugeIndex[1]);
                        Value_B_V.Text = " " + m_BluetoothDataViewModel.getValueString(m_nGaugeIndex[1], false) + " ";
                    }
                }

                // Slot C uses m_nGaugeIndex[2].
                bSupport = m_BluetoothDataViewModel.getSupportFlag(m_nGaugeIndex[2]);
                checkSupportComponents(2, bSupport);
                if (bSupport)
                {
                    if (m_BluetoothDataViewModel.bUpdateBtData)
                    {
                        fValue = m_BluetoothDataViewModel.getGaugeValue(m_nGaugeIndex[2]);

                        if (fValue > Gauge_C_V.Scales[0].EndValue)
                        {
                            Gauge_C_V.Scales[0].Pointers[0].Value = Gauge_C_V.Scales[0].EndValue;
                            Gauge_C_V.Scales[0].Pointers[1].Value = Gauge_C_V.Scales[0].EndValue;
                        }
                        else if (fValue < Gauge_C_V.Scales[0].StartValue)
                        {
                            Gauge_C_V.Scales[0].Pointers[0].Value = Gauge_C_V.Scales[0].StartValue;
                            Gauge_C_V.Scales[0].Pointers[1].Value = Gauge_C_V.Scales[0].StartValue;
                        }
                        else
                        {
                            Gauge_C_V.Scales[0].Pointers[0].Value = fValue;
                            Gauge_C_V.Scales[0].Pointers[1].Value = fValue;
                        }
                        fValue = m_BluetoothDataViewModel.getObdValue(m_nGaugeIndex[2]);
                        Value_C_V.Text = " " + m_BluetoothDataViewModel.getValueString(m_nGaugeIndex[2], false) + " ";
                    }
                }

                // Slot D uses m_nGaugeIndex[3].
                bSupport = m_BluetoothDataViewModel.getSupportFlag(m_nGaugeIndex[3]);
                checkSupportComponents(3, bSupport);
                if (bSupport)
                {
                    if (m_BluetoothDataViewModel.bUpdateBtData)
                    {
                        fValue = m_BluetoothDataViewModel.getGaugeValue(m_nGaugeIndex[3]);

                        if (fValue > Gauge_D_V.Scales[0].EndValue)
                        {
                            Gauge_D_V.Scales[0].Pointers[0].Value = Gauge_D_V.Scales[0].EndValue;
                            Gauge_D_V.Scales[0].Pointers[1].Value = Gauge_D_V.Scales[0].EndValue;
                        }
                        else if (fValue < Gauge_D_V.Scales[0].StartValue)
                        {
                            Gauge_D_V.Scales[0].Pointers[0].Value = Gauge_D_V.Scales[0].StartValue;
                            Gauge_D_V.Scales[0].Pointers[1].Value = Gauge_D_V.Scales[0].StartValue;
                        }
                        else
                        {
                            Gauge_D_V.Scales[0].Pointers[0].Value = fValue;
                            Gauge_D_V.Scales[0].Pointers[1].Value = fValue;
                        }
                        fValue = m_BluetoothDataViewModel.getObdValue(m_nGaugeIndex[3]);
                        Value_D_V.Text = " " + m_BluetoothDataViewModel.getValueString(m_nGaugeIndex[3], false) + " ";
                    }
                }

                // Slot E uses m_nGaugeIndex[4].
                bSupport = m_BluetoothDataViewModel.getSupportFlag(m_nGaugeIndex[4]);
                checkSupportComponents(4, bSupport);
                if (bSupport)
                {
                    if (m_BluetoothDataViewModel.bUpdateBtData)
                    {
                        fValue = m_BluetoothDataViewModel.getGaugeValue(m_nGaugeIndex[4]);

                        if (fValue > Gauge_E_V.Scales[0].EndValue)
                        {
                            Gauge_E_V.Scales[0].Pointers[0].Value = Gauge_E_V.Scales[0].EndValue;
                            Gauge_E_V.Scales[0].Pointers[1].Value = Gauge_E_V.Scales[0].EndValue;
                        }
                        else if (fValue < Gauge_E_V.Scales[0].StartValue)
                        {
                            Gauge_E_V.Scales[0].Pointers[0].Value = Gauge_E_V.Scales[0].StartValue;
                            Gauge_E_V.Scales[0].Pointers[1].Value = Gauge_E_V.Scales[0].StartValue;
                        }
                        else
                        {
                            Gauge_E_V.Scales[0].Pointers[0].Value = fValue;
                            Gauge_E_V.Scales[0].Pointers[1].Value = fValue;
                        }
                        fValue = m_BluetoothDataViewModel.getObdValue(m_nGaugeIndex[4]);
                        Value_E_V.Text = " " + m_BluetoothDataViewModel.getValueString(m_nGaugeIndex[4], false) + " ";
                    }
                }

                // Slot F uses m_nGaugeIndex[5].
                bSupport = m_BluetoothDataViewModel.getSupportFlag(m_nGaugeIndex[5]);
                checkSupportComponents(5, bSupport);
                if (bSupport)
                {
                    if (m_BluetoothDataViewModel.bUpdateBtData)
                    {
                        fValue = m_BluetoothDataViewModel.getGaugeValue(m_nGaugeIndex[5]);

                        if (fValue > Gauge_F_V.Scales[0].EndValue)
                        {
                            Gauge_F_V.Scales[0].Pointers[0].Value = Gauge_F_V.Scales[0].EndValue;
                            Gauge_F_V.Scales[0].Pointers[1].Value = Gauge_F_V.Scales[0].EndValue;
                        }
                        else if (fValue < Gauge_F_V.Scales[0].StartValue)
                        {
                            Gauge_F_V.Scales[0].Pointers[0].Value = Gauge_F_V.Scales[0].StartValue;
                            Gauge_F_V.Scales[0].Pointers[1].Value = Gauge_F_V.Scales[0].StartValue;
                        }
                        else
                        {
                            Gauge_F_V.Scales[0].Pointers[0].Value = fValue;
                            Gauge_F_V.Scales[0].Pointers[1].Value = fValue;
                        }
                        fValue = m_BluetoothDataViewModel.getObdValue(m_nGaugeIndex[5]);
                        Value_F_V.Text = " " + m_BluetoothDataViewModel.getValueString(m_nGaugeIndex[5], false) + " ";
                    }
                }


                // Each icon's Source is compared with the cached image object and assigned only
                // when it differs. Repeated calls then leave an unchanged icon's property alone
                // instead of setting it again.
                if (m_BluetoothDataViewModel.BlueToothOn)
                {
                    if(img_bluetooth_v.Source != m_imgBluetoothOn)
                        img_bluetooth_v.Source = m_imgBluetoothOn;
                }
                else
                {
                    if (img_bluetooth_v.Source != m_imgBluetoothOff)
                        img_bluetooth_v.Source = m_imgBluetoothOff;
                }

                // On the V layout the sysalia icon shows as on only when both SysaLiaOn and
                // BlueToothOn are true. With Bluetooth off it shows off whatever SysaLiaOn says.
                if (m_BluetoothDataViewModel.SysaLiaOn && m_BluetoothDataViewModel.BlueToothOn)
                {
                    if (img_sysalia_v.Source != m_imgSysaliaOn)
                        img_sysalia_v.Source = m_imgSysaliaOn;
                } else
                {
                    if (img_sysalia_v.Source != m_imgSysaliaOff)
                        img_sysalia_v.Source = m_imgSysaliaOff;
                }

                // The OBD icon on the V layout uses the same rule, needing both ObdOn and
                // BlueToothOn.
                if (m_BluetoothDataViewModel.ObdOn && m_BluetoothDataViewModel.BlueToothOn)
                {
                    if (img_obd_v.Source != m_imgObdOn)
                        img_obd_v.Source = m_imgObdOn;
                }
                else
                {
                    if (img_obd_v.Source != m_imgObdOff)
                        img_obd_v.Source = m_imgObdOff;
                }
            }
            else
            {
                // The H branch repeats the per-slot steps against the _H controls, using the
                // bounds setGaugeInfo gave that layout.
                bSupport = m_BluetoothDataViewModel.getSupportFlag(m_nGaugeIndex[0]);
                checkSupportComponents(0, bSupport);
                if (bSupport)
                {
                    if (m_BluetoothDataViewModel.bUpdateBtData)
                    {
                        fValue = m_BluetoothDataViewModel.getGaugeValue(m_nGaugeIndex[0]);

                        // Slot A is clamped against the _H scale's own StartValue and EndValue.
                        if (fValue > Gauge_A_H.Scales[0].EndValue)
                        {
                            Gauge_A_H.Scales[0].Pointers[0].Value = Gauge_A_H.Scales[0].EndValue;
                            Gauge_A_H.Scales[0].Pointers[1].Value = Gauge_A_H.Scales[0].EndValue;
                        }
                        else if (fValue < Gauge_A_H.Scales[0].StartValue)
                        {
                            Gauge_A_H.Scales[0].Pointers[0].Value = Gauge_A_H.Scales[0].StartValue;
                            Gauge_A_H.Scales[0].Pointers[1].Value = Gauge_A_H.Scales[0].StartValue;
                        }
                        else
                        {
                            Gauge_A_H.Scales[0].Pointers[0].Value = fValue;
                            Gauge_A_H.Scales[0].Pointers[1].Value = fValue;
                        }
                        fValue = m_BluetoothDataViewModel.getObdValue(m_nGaugeIndex[0]);
                        // The same padded text format is used on the H layout.
                        Value_A_H.Text = " " + m_BluetoothDataViewModel.getValueString(m_nGaugeIndex[0], false) + " ";
                    }
                }

                // Slot B of the H layout uses m_nGaugeIndex[1].
                bSupport = m_BluetoothDataViewModel.getSupportFlag(m_nGaugeIndex[1]);
                checkSupportComponents(1, bSupport);
                if (bSupport)
                {
                    if (m_BluetoothDataViewModel.bUpdateBtData)
                    {
                        fValue = m_BluetoothDataViewModel.getGaugeValue(m_nGaugeIndex[1]);

                        if (fValue > Gauge_B_H.Scales[0].EndValue)
                        {
                            Gauge_B_H.Scales[0].Pointers[0].Value = Gauge_B_H.Scales[0].EndValue;
                            Gauge_B_H.Scales[0].Pointers[1].Value = Gauge_B_H.Scales[0].EndValue;
                        }
                        else if (fValue < Gauge_B_H.Scales[0].StartValue)
                        {
                            Gauge_B_H.Scales[0].Pointers[0].Value = Gauge_B_H.Scales[0].StartValue;
                            Gauge_B_H.Scales[0].Pointers[1].Value = Gauge_B_H.Scales[0].StartValue;
                        }
                        else
                        {
                            Gauge_B_H.Scales[0].Pointers[0].Value = fValue;
                            Gauge_B_H.Scales[0].Pointers[1].Value = fValue;
                        }
                        fValue = m_BluetoothDataViewModel.getObdValue(m_nGaugeIndex[1]);
                        Value_B_H.Text = " " + m_BluetoothDataViewModel.getValueString(m_nGaugeIndex[1], false) + " ";
                    }
                }

                // Slot C of the H layout uses m_nGaugeIndex[2].
                bSupport = m_BluetoothDataViewModel.getSupportFlag(m_nGaugeIndex[2]);
                checkSupportComponents(2, bSupport);
                if (bSupport)
                {
                    if (m_BluetoothDataViewModel.bUpdateBtData)
                    {
                        fValue = m_BluetoothDataViewModel.getGaugeValue(m_nGaugeIndex[2]);

                        if (fValue > Gauge_C_H.Scales[0].EndValue)
                        {
                            Gauge_C_H.Scales[0].Pointers[0].Value = Gauge_C_H.Scales[0].EndValue;
                            Gauge_C_H.Scales[0].Pointers[1].Value = Gauge_C_H.Scales[0].EndValue;
                        }
                        else if (fValue < Gauge_C_H.Scales[0].StartValue)
                        {
                            Gauge_C_H.Scales[0].Pointers[0].Value = Gauge_C_H.Scales[0].StartValue;
                            Gauge_C_H.Scales[0].Pointers[1].Value = Gauge_C_H.Scales[0].StartValue;
                        }
                        else
                        {
                            Gauge_C_H.Scales[0].Pointers[0].Value = fValue;
                            Gauge_C_H.Scales[0].Pointers[1].Value = fValue;
                        }
                        fValue = m_BluetoothDataViewModel.getObdValue(m_nGaugeIndex[2]);
                        Value_C_H.Text = " " + m_BluetoothDataViewModel.getValueString(m_nGaugeIndex[2], false) + " ";
                    }
                }

                // Slot D of the H layout uses m_nGaugeIndex[3].
                bSupport = m_BluetoothDataViewModel.getSupportFlag(m_nGaugeIndex[3]);
                checkSupportComponents(3, bSupport);
                if (bSupport)
                {
                    if (m_BluetoothDataViewModel.bUpdateBtData)
                    {
                        fValue = m_BluetoothDataViewModel.getGaugeValue(m_nGaugeIndex[3]);

                        if (fValue > Gauge_D_H.Scales[0].EndValue)
                        {
                            Gauge_D_H.Scales[0].Pointers[0].Value = Gauge_D_H.Scales[0].EndValue;
                            Gauge_D_H.Scales[0].Pointers[1].Value = Gauge_D_H.Scales[0].EndValue;
                        }
                        else if (fValue < Gauge_D_H.Scales[0].StartValue)
                        {
                            Gauge_D_H.Scales[0].Pointers[0].Value = Gauge_D_H.Scales[0].StartValue;
                            Gauge_D_H.Scales[0].Pointers[1].Value = Gauge_D_H.Scales[0].StartValue;
                        }
                        else
                        {
                            Gauge_D_H.Scales[0].Pointers[0].Value = fValue;
                            Gauge_D_H.Scales[0].Pointers[1].Value = fValue;
                        }
                        fValue = m_BluetoothDataViewModel.getObdValue(m_nGaugeIndex[3]);
                        Value_D_H.Text = " " + m_BluetoothDataViewModel.getValueString(m_nGaugeIndex[3], false) + " ";
                    }
                }

                // Slot E of the H layout uses m_nGaugeIndex[4].
                bSupport = m_BluetoothDataViewModel.getSupportFlag(m_nGaugeIndex[4]);
                checkSupportComponents(4, bSupport);
                if (bSupport)
                {
                    if (m_BluetoothDataViewModel.bUpdateBtData)
                    {
                        fValue = m_BluetoothDataViewModel.getGaugeValue(m_nGaugeIndex[4]);

                        if (fValue > Gauge_E_H.Scales[0].EndValue)
                        {
                            Gauge_E_H.Scales[0].Pointers[0].Value = Gauge_E_H.Scales[0].EndValue;
                            Gauge_E_H.Scales[0].Pointers[1].Value = Gauge_E_H.Scales[0].EndValue;
                        }
                        else if (fValue < Gauge_E_H.Scales[0].StartValue)
                        {
                            Gauge_E_H.Scales[0].Pointers[0].Value = Gauge_E_H.Scales[0].StartValue;
                            Gauge_E_H.Scales[0].Pointers[1].Value = Gauge_E_H.Scales[0].StartValue;
                        }
                        else
                        {
                            Gauge_E_H.Scales[0].Pointers[0].Value = fValue;
                            Gauge_E_H.Scales[0].Pointers[1].Value = fValue;
                        }
                        fValue = m_BluetoothDataViewModel.getObdValue(m_nGaugeIndex[4]);
                        Value_E_H.Text = " " + m_BluetoothDataViewModel.getValueString(m_nGaugeIndex[4], false) + " ";
                    }
                }

                // Slot F of the H layout uses m_nGaugeIndex[5].
                bSupport = m_BluetoothDataViewModel.getSupportFlag(m_nGaugeIndex[5]);
                checkSupportComponents(5, bSupport);
                if (bSupport)
                {
                    if (m_BluetoothDataViewModel.bUpdateBtData)
                    {
                        fValue = m_BluetoothDataViewModel.getGaugeValue(m_nGaugeIndex[5]);

                        if (fValue > Gauge_F_H.Scales[0].EndValue)
                        {
                            Gauge_F_H.Scales[0].Pointers[0].Value = Gauge_F_H.Scales[0].EndValue;
                            Gauge_F_H.Scales[0].Pointers[1].Value = Gauge_F_H.Scales[0].EndValue;
                        }
                        else if (fValue < Gauge_F_H.Scales[0].StartValue)
                        {
                            Gauge_F_H.Scales[0].Pointers[0].Value = Gauge_F_H.Scales[0].StartValue;
                            Gauge_F_H.Scales[0].Pointers[1].Value = Gauge_F_H.Scales[0].StartValue;
                        }
                        else
                        {
                            Gauge_F_H.Scales[0].Pointers[0].Value = fValue;
                            Gauge_F_H.Scales[0].Pointers[1].Value = fValue;
                        }
                        fValue = m_BluetoothDataViewModel.getObdValue(m_nGaugeIndex[5]);
                        Value_F_H.Text = " " + m_BluetoothDataViewModel.getValueString(m_nGaugeIndex[5], false) + " ";
                    }
                }


                // The Bluetooth icon follows BlueToothOn alone, with the same
                // compare-before-assign step as the V layout.
                if (m_BluetoothDataViewModel.BlueToothOn)
                {
                    if (img_bluetooth_h.Source != m_imgBluetoothOn)
                        img_bluetooth_h.Source = m_imgBluetoothOn;
                }
                else
                {
                    if (img_bluetooth_h.Source != m_imgBluetoothOff)
                        img_bluetooth_h.Source = m_imgBluetoothOff;
                }

                // On the H layout the sysalia icon follows SysaLiaOn alone. With SysaLiaOn true
                // and BlueToothOn false it shows on here but off on the V layout.
                if (m_BluetoothDataViewModel.SysaLiaOn)
                {
                    if (img_sysalia_h.Source != m_imgSysaliaOn)
                        img_sysalia_h.Source = m_imgSysaliaOn;
                }
                else
                {
                    if (img_sysalia_h.Source != m_imgSysaliaOff)
                        img_sysalia_h.Source = m_imgSysaliaOff;
                }

                // The OBD icon likewise follows ObdOn alone on the H layout, without the Bluetooth
                // condition used on the V layout.
                if (m_BluetoothDataViewModel.ObdOn)
                {
                    if (img_obd_h.Source != m_imgObdOn)
                        img_obd_h.Source = m_imgObdOn;
                }
                else
                {
                    if (img_obd_h.Source != m_imgObdOff)
                        img_obd_h.Source = m_imgObdOff;
                }
            }

            // This runs after either layout branch, with the state read at the start of the call
            // and the view model's current theme. Both layouts' methane images are updated each
            // time.
            displayMethanPrimeState(tmpState, m_BluetoothDataViewModel.m_nGaugeTheme);
        }

    }
}
