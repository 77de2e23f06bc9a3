/*
 * Moves a set of adjustment settings between this page's controls and Value and ValueResult
 * objects. The constructor passes each caption label, the table view and the five buttons to
 * SwL.Action with a text key. GetAdjustValue reads every control into a new Value and turns
 * decimal fields into scaled integers. SetAdjustValue reverses this from a ValueResult whose
 * ValueList it reads by position. Both walk the same groups in the same order (14 boost, 14 fuel,
 * 14 duty, 7 flat boost, then 8 more), so a change to one group's size or order has to be made in
 * both.
 */
using RALTEVO.Views;
using RALTEVO.WSA_UNCLE;
using RALTEVO.WSA_UNCLE.Model;
using RALTEVO.WSA_UNCLE.Response;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RALTEVO.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Adjust : ContentPage
    {
        #region 변수

        #endregion

        #region 생성자
        /// <summary>
        /// The keys are string literals, so the compiler does not check them against anything.
        /// </summary>
        public Adjust()
        {
            // InitializeComponent assigns the named control fields from the XAML, so it has to run
            // before the calls below; otherwise they would receive null controls.
            InitializeComponent();
            SwL.Action(lblTitle, "AdjustTitle");
            SwL.Action(lblAdjBoost, "AdjustBoost");
            SwL.Action(lblAdjFuel, "AdjustFuel");
            SwL.Action(lblAdjDuty, "AdjustDuty");
            SwL.Action(lblFlatBoost, "AdjustFlatBoost");
            SwL.Action(tableView, "AdjustDropDown");
            SwL.Action(lblRoValue, "AdjustRoValue");
            SwL.Action(btnNew, "btnPrefNew");
            SwL.Action(btnLoad, "btnPrefLoad");
            SwL.Action(btnSave, "btnPrefSave");
            SwL.Action(btnRead, "btnPrefRead");
            SwL.Action(btnExit, "btnPrefExit");
            
        }
        #endregion

        #region 이벤트 Method
        #endregion

        #region Method
        //프리에딧 화면 설정값 하나로 묶음
        private Value GetAdjustValue()
        {
            // Every call builds a new Value and fills each field from exactly one control, with no
            // range checks. The groups follow the order in which SetAdjustValue reads them from
            // ValueList.
            Value value = new Value();

            // The control value is scaled before it is rounded to int, so up to three decimal
            // places are kept. For example, 12 becomes 12000.
            value.Adjust5Idx00 = (int)Math.Round(Convert.ToDouble(txtAdjBoost_1.Value) * 1000);  //소수점 세자리이므로 1000배
            value.Adjust5Idx01 = (int)Math.Round(Convert.ToDouble(txtAdjBoost_2.Value) * 1000);
            value.Adjust5Idx02 = (int)Math.Round(Convert.ToDouble(txtAdjBoost_3.Value) * 1000);
            value.Adjust5Idx03 = (int)Math.Round(Convert.ToDouble(txtAdjBoost_4.Value) * 1000);
            value.Adjust5Idx04 = (int)Math.Round(Convert.ToDouble(txtAdjBoost_5.Value) * 1000);
            value.Adjust5Idx05 = (int)Math.Round(Convert.ToDouble(txtAdjBoost_6.Value) * 1000);
            value.Adjust5Idx06 = (int)Math.Round(Convert.ToDouble(txtAdjBoost_7.Value) * 1000);
            value.Adjust5Idx07 = (int)Math.Round(Convert.ToDouble(txtAdjBoost_8.Value) * 1000);
            value.Adjust5Idx08 = (int)Math.Round(Convert.ToDouble(txtAdjBoost_9.Value) * 1000);
            value.Adjust5Idx09 = (int)Math.Round(Convert.ToDouble(txtAdjBoost_10.Value) * 1000);
            value.Adjust5Idx0A = (int)Math.Round(Convert.ToDouble(txtAdjBoost_11.Value) * 1000);
            value.Adjust5Idx0B = (int)Math.Round(Convert.ToDouble(txtAdjBoost_12.Value) * 1000);
            value.Adjust5Idx0C = (int)Math.Round(Convert.ToDouble(txtAdjBoost_13.Value) * 1000);
            value.Adjust5Idx0D = (int)Math.Round(Convert.ToDouble(txtAdjBoost_14.Value) * 1000);

            // Fuel values go through ToType<int> with no scaling, unlike boost. SetAdjustValue
            // reads them back from entries 14 to 27 without dividing.
            value.Adjust6Idx00 = txtAdjFuel_1.Value.ToType<int>();
            value.Adjust6Idx01 = txtAdjFuel_2.Value.ToType<int>();
            value.Adjust6Idx02 = txtAdjFuel_3.Value.ToType<int>();
            value.Adjust6Idx03 = txtAdjFuel_4.Value.ToType<int>();
            value.Adjust6Idx04 = txtAdjFuel_5.Value.ToType<int>();
            value.Adjust6Idx05 = txtAdjFuel_6.Value.ToType<int>();
            value.Adjust6Idx06 = txtAdjFuel_7.Value.ToType<int>();
            value.Adjust6Idx07 = txtAdjFuel_8.Value.ToType<int>();
            value.Adjust6Idx08 = txtAdjFuel_9.Value.ToType<int>();
            value.Adjust6Idx09 = txtAdjFuel_10.Value.ToType<int>();
            value.Adjust6Idx0A = txtAdjFuel_11.Value.ToType<int>();
            value.Adjust6Idx0B = txtAdjFuel_12.Value.ToType<int>();
            value.Adjust6Idx0C = txtAdjFuel_13.Value.ToType<int>();
            value.Adjust6Idx0D = txtAdjFuel_14.Value.ToType<int>();

            // Duty values are handled like fuel: unscaled, and read back from entries 28 to 41.
            value.Adjust7Idx00 = txtAdjDuty_1.Value.ToType<int>();
            value.Adjust7Idx01 = txtAdjDuty_2.Value.ToType<int>();
            value.Adjust7Idx02 = txtAdjDuty_3.Value.ToType<int>();
            value.Adjust7Idx03 = txtAdjDuty_4.Value.ToType<int>();
            value.Adjust7Idx04 = txtAdjDuty_5.Value.ToType<int>();
            value.Adjust7Idx05 = txtAdjDuty_6.Value.ToType<int>();
            value.Adjust7Idx06 = txtAdjDuty_7.Value.ToType<int>();
            value.Adjust7Idx07 = txtAdjDuty_8.Value.ToType<int>();
            value.Adjust7Idx08 = txtAdjDuty_9.Value.ToType<int>();
            value.Adjust7Idx09 = txtAdjDuty_10.Value.ToType<int>();
            value.Adjust7Idx0A = txtAdjDuty_11.Value.ToType<int>();
            value.Adjust7Idx0B = txtAdjDuty_12.Value.ToType<int>();
            value.Adjust7Idx0C = txtAdjDuty_13.Value.ToType<int>();
            value.Adjust7Idx0D = txtAdjDuty_14.Value.ToType<int>();

            // Math.Round without a MidpointRounding argument rounds halves to even, here and in
            // the boost lines above. For example, 1.5 is stored as 15 and shown again as 15 / 10 =
            // 1.5.
            value.Adjust8Idx00 = (int)Math.Round(Convert.ToDouble(txtFlatBoost_1.Value) * 10);  //소수점 한자리이므로 10배
            // Switches are stored as 1 when on and 0 when off, and SetAdjustValue treats only an
            // exact 1 as on.
            value.Adjust8Idx01 = txtFlatBoost_2.IsToggled ? 1 : 0;
            value.Adjust8Idx02 = txtFlatBoost_3.IsToggled ? 1 : 0;
            value.Adjust8Idx03 = txtFlatBoost_4.IsToggled ? 1 : 0;
            value.Adjust8Idx04 = txtFlatBoost_5.IsToggled ? 1 : 0;
            value.Adjust8Idx05 = txtFlatBoost_6.IsToggled ? 1 : 0;
            value.Adjust8Idx06 = txtFlatBoost_7.IsToggled ? 1 : 0;

            // These four are read from the Text of entry fields rather than a numeric Value.
            // SetAdjustValue puts the strings back unchanged.
            value.Adjust9Idx00 = txtRoValue_5.Text.ToType<int>();
            value.Adjust9Idx01 = txtRoValue_6.Text.ToType<int>();
            value.Adjust9Idx02 = txtRoValue_7.Text.ToType<int>();
            value.Adjust9Idx03 = txtRoValue_8.Text.ToType<int>();
            // For ROCHIP-20 the text is parsed as a double, multiplied by 10 and cast to int,
            // which truncates instead of rounding. For example, 4.5 gives 45, and text that does
            // not parse gives 0. Other versions pass the text straight to ToType<int> unscaled.
            value.Adjust9Idx04 = Config.Version == "ROCHIP-20" ? (double.TryParse(txtVValue.Text, out double vValue) ? (int)(vValue * 10) : 0) : txtVValue.Text.ToType<int>();
            // The switches are passed highest number first, matching how SetAdjustValue reads
            // entry 54 with 6, 5, 4 and 3. The two orders have to stay in step so each switch
            // keeps the same number.
            value.Adjust9Idx05 = IsNoValue(bPwm_6, bPwm_5, bPwm_4, bPwm_3);    //해당인덱스에 PWM 사용여부
            value.Adjust9Idx06 = IsNoValue(bPwm_30, bPwm_20, bPwm_10, bPwm_0);    //해당인덱스에 PWM 사용여부(2Step)
            value.Adjust9Idx07 = IsNoValue(bPwm_76_1, bPwm_76_0);    //해당인덱스에 PWM 사용여부

            return value;
        }

        //프리에딧 화면 설정값 하나로 묶음
        private void SetAdjustValue(ValueResult valueResult)
        {
            txtAdjBoost_1.Value = ((float)Convert.ToDouble(valueResult.ValueList[0])) / 1000f;      //소수점에서 넘어가서 float로해서 1000으로 나눠줌
            txtAdjBoost_2.Value = ((float)Convert.ToDouble(valueResult.ValueList[1])) / 1000f;
            txtAdjBoost_3.Value = ((float)Convert.ToDouble(valueResult.ValueList[2])) / 1000f;
            txtAdjBoost_4.Value = ((float)Convert.ToDouble(valueResult.ValueList[3])) / 1000f;
            txtAdjBoost_5.Value = ((float)Convert.ToDouble(valueResult.ValueList[4])) / 1000f;
            txtAdjBoost_6.Value = ((float)Convert.ToDouble(valueResult.ValueList[5])) / 1000f;
            txtAdjBoost_7.Value = ((float)Convert.ToDouble(valueResult.ValueList[6])) / 1000f;
            txtAdjBoost_8.Value = ((float)Convert.ToDouble(valueResult.ValueList[7])) / 1000f;
            txtAdjBoost_9.Value = ((float)Convert.ToDouble(valueResult.ValueList[8])) / 1000f;
            txtAdjBoost_10.Value = ((float)Convert.ToDouble(valueResult.ValueList[9])) / 1000f;
            txtAdjBoost_11.Value = ((float)Convert.ToDouble(valueResult.ValueList[10])) / 1000f;
            txtAdjBoost_12.Value = ((float)Convert.ToDouble(valueResult.ValueList[11])) / 1000f;
            txtAdjBoost_13.Value = ((float)Convert.ToDouble(valueResult.ValueList[12])) / 1000f;
            txtAdjBoost_14.Value = ((float)Convert.ToDouble(valueResult.ValueList[13])) / 1000f;

            // Fuel entries are shown as stored, for example "-3" becomes -3, because
            // GetAdjustValue does not scale them.
            txtAdjFuel_1.Value = (float)Convert.ToDouble(valueResult.ValueList[14]);
            txtAdjFuel_2.Value = (float)Convert.ToDouble(valueResult.ValueList[15]);
            txtAdjFuel_3.Value = (float)Convert.ToDouble(valueResult.ValueList[16]);
            txtAdjFuel_4.Value = (float)Convert.ToDouble(valueResult.ValueList[17]);
            txtAdjFuel_5.Value = (float)Convert.ToDouble(valueResult.ValueList[18]);
            txtAdjFuel_6.Value = (float)Convert.ToDouble(valueResult.ValueList[19]);
            txtAdjFuel_7.Value = (float)Convert.ToDouble(valueResult.ValueList[20]);
            txtAdjFuel_8.Value = (float)Convert.ToDouble(valueResult.ValueList[21]);
            txtAdjFuel_9.Value = (float)Convert.ToDouble(valueResult.ValueList[22]);
            txtAdjFuel_10.Value = (float)Convert.ToDouble(valueResult.ValueList[23]);
            txtAdjFuel_11.Value = (float)Convert.ToDouble(valueResult.ValueList[24]);
            txtAdjFuel_12.Value = (float)Convert.ToDouble(valueResult.ValueList[25]);
            txtAdjFuel_13.Value = (float)Convert.ToDouble(valueResult.ValueList[26]);
            txtAdjFuel_14.Value = (float)Convert.ToDouble(valueResult.ValueList[27]);

            txtAdjDuty_1.Value = (float)Convert.ToDouble(valueResult.ValueList[28]);
            txtAdjDuty_2.Value = (float)Convert.ToDouble(valueResult.ValueList[29]);
            txtAdjDuty_3.Value = (float)Convert.ToDouble(valueResult.ValueList[30]);
            txtAdjDuty_4.Value = (float)Convert.ToDouble(valueResult.ValueList[31]);
            txtAdjDuty_5.Value = (float)Convert.ToDouble(valueResult.ValueList[32]);
            txtAdjDuty_6.Value = (float)Convert.ToDouble(valueResult.ValueList[33]);
            txtAdjDuty_7.Value = (float)Convert.ToDouble(valueResult.ValueList[34]);
            txtAdjDuty_8.Value = (float)Convert.ToDouble(valueResult.ValueList[35]);
            txtAdjDuty_9.Value = (float)Convert.ToDouble(valueResult.ValueList[36]);
            txtAdjDuty_10.Value = (float)Convert.ToDouble(valueResult.ValueList[37]);
            txtAdjDuty_11.Value = (float)Convert.ToDouble(valueResult.ValueList[38]);
            txtAdjDuty_12.Value = (float)Convert.ToDouble(valueResult.ValueList[39]);
            txtAdjDuty_13.Value = (float)Convert.ToDouble(valueResult.ValueList[40]);
            txtAdjDuty_14.Value = (float)Convert.ToDouble(valueResult.ValueList[41]);

            txtFlatBoost_1.Value = ((float)Convert.ToDouble(valueResult.ValueList[42])) / 10f;      //소수점에서 넘어가서 float로해서 10으로 나눠줌
            // Each switch is on only when its entry equals exactly 1; "0", "2" or a null entry
            // (read as 0) all leave it off.
            txtFlatBoost_2.IsToggled = (float)Convert.ToDouble(valueResult.ValueList[43]) == 1;
            txtFlatBoost_3.IsToggled = (float)Convert.ToDouble(valueResult.ValueList[44]) == 1;
            txtFlatBoost_4.IsToggled = (float)Convert.ToDouble(valueResult.ValueList[45]) == 1;
            txtFlatBoost_5.IsToggled = (float)Convert.ToDouble(valueResult.ValueList[46]) == 1;
            txtFlatBoost_6.IsToggled = (float)Convert.ToDouble(valueResult.ValueList[47]) == 1;
            txtFlatBoost_7.IsToggled = (float)Convert.ToDouble(valueResult.ValueList[48]) == 1;


            // Entries 49 to 52 go into the text fields as strings without parsing, so non-numeric
            // text is shown as it is instead of throwing here.
            txtRoValue_5.Text = valueResult.ValueList[49];
            txtRoValue_6.Text = valueResult.ValueList[50];
            txtRoValue_7.Text = valueResult.ValueList[51];
            txtRoValue_8.Text = valueResult.ValueList[52];
            // For ROCHIP-20 entry 53 is divided by 10, so "45" shows as 4.5, reversing the ×10 in
            // GetAdjustValue. ToString uses the current culture, as double.TryParse does there.
            // Other versions show the string unchanged.
            string str = Config.Version == "ROCHIP-20" ? ((float)(Convert.ToDouble(valueResult.ValueList[53]) / 10f)).ToString() : valueResult.ValueList[53];
            txtVValue.Text = str;
            // Entry 54 feeds four switches, each given a different number from 6 down to 3. Entry
            // 55 below uses 3 to 0, and entry 56 uses 1 and 0.
            bPwm_6.IsToggled = IsNullToFalse(valueResult.ValueList[54], 6);
            bPwm_5.IsToggled = IsNullToFalse(valueResult.ValueList[54], 5);
            bPwm_4.IsToggled = IsNullToFalse(valueResult.ValueList[54], 4);
            bPwm_3.IsToggled = IsNullToFalse(valueResult.ValueList[54], 3);
            bPwm_30.IsToggled = IsNullToFalse(valueResult.ValueList[55], 3);
            bPwm_20.IsToggled = IsNullToFalse(valueResult.ValueList[55], 2);
            bPwm_10.IsToggled = IsNullToFalse(valueResult.ValueList[55], 1);
            bPwm_0.IsToggled = IsNullToFalse(valueResult.ValueList[55], 0);
            bPwm_76_1.IsToggled = IsNullToFalse(valueResult.ValueList[56], 1);
            bPwm_76_0.IsToggled = IsNullToFalse(valueResult.ValueList[56], 0);
        }

        #endregion
    }
}
