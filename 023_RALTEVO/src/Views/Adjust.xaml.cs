/*
 * Backs a settings page that copies tuning values between its on-screen controls and the arrays of
 * the page's BluetoothDataViewModel, and between those arrays and a fixed-layout text file. The
 * view model is the hub: writeProperties pushes controls into it, readProperties pulls it back
 * into controls, and loadConfig and saveConfig move it to and from the file, so saving and sending
 * must run writeProperties first and loading must run readProperties after. Lifecycle overrides
 * refresh the controls on appearing, store edits on leaving, and drive a once-per-second timer
 * that refreshes status text while the page is shown.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RALTEVO.Views
{
    public partial class Adjust : ContentPage
    {
        /// <summary>
        /// Shared between the lifecycle overrides and runTimer: OnAppearing sets it and
        /// OnDisappearing clears it, and the timer keeps running only while it is true.
        /// </summary>
        bool m_pageVisible = false;

        /// <summary>
        /// Fills the view model arrays from the config file; the controls do not change until
        /// readProperties runs.
        /// </summary>
        private void loadConfig()
        {
            // The same path that saveConfig writes, so a load reads back the last save.
            string strFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "/config.txt";
            Xamarin.Forms.BindableObject bindableObject = (Xamarin.Forms.BindableObject)this.BindingContext;
            // The `as` cast yields null when the binding context is not this view model type.
            RALTEVO.ViewModel.BluetoothDataViewModel vm = bindableObject as RALTEVO.ViewModel.BluetoothDataViewModel;

            // With no file, the view model keeps its current values.
            if (System.IO.File.Exists(strFilePath))
            {
                try
                {
                    string[] vs = System.IO.File.ReadAllLines(strFilePath);
                    // saveConfig always writes exactly 200 lines, so a shorter file is ignored as
                    // a whole.
                    if (vs.Length >= 200)
                    {
                        // The first line is a format tag and must match the tag saveConfig writes;
                        // any other tag leaves every array untouched.
                        if (vs[0] == "VER0005")
                        {
                            // Each block starts at a fixed line: 1, 21, 41, 61 and 81, mirroring
                            // saveConfig; cnt walks the file lines while i walks the array.
                            int i = 0, cnt = 1;

                            for (; i < 14; i++, cnt++)
                            {
                                vm.m_nMapBoostSetting[i] = int.Parse(vs[cnt]);
                            }

                            for (i = 0, cnt = 21; i < 14; i++, cnt++)
                            {
                                vm.m_nFuelBiasSetting[i] = int.Parse(vs[cnt]);
                            }

                            for (i = 0, cnt = 41; i < 14; i++, cnt++)
                            {
                                vm.m_nDutyBiasSetting[i] = int.Parse(vs[cnt]);
                            }

                            for (i = 0, cnt = 61; i < 11; i++, cnt++)
                            {
                                vm.m_fFlatBoostSetting[i] = float.Parse(vs[cnt]);
                            }

                            for (i = 0, cnt = 81; i < 10; i++, cnt++)
                            {
                                vm.m_strReadOnlyValueSetting[i] = vs[cnt];
                            }
                        }
                    }
                }
                catch (System.Exception e)
                {

                }
            }
        }

        /// <summary>
        /// Copies view model values into the controls; it covers all 14 entries of the three int
        /// arrays but only flat boost entries 0–6 and read-only strings 4–7.
        /// </summary>
        private void readProperties()
        {
            // Unlike runTimer, this method does not check vm for null.
            Xamarin.Forms.BindableObject bindableObject = (Xamarin.Forms.BindableObject)this.BindingContext;
            RALTEVO.ViewModel.BluetoothDataViewModel vm = bindableObject as RALTEVO.ViewModel.BluetoothDataViewModel;

            txtAdjBoost_1.Value = vm.m_nMapBoostSetting[0];
            txtAdjBoost_2.Value = vm.m_nMapBoostSetting[1];
            txtAdjBoost_3.Value = vm.m_nMapBoostSetting[2];
            txtAdjBoost_4.Value = vm.m_nMapBoostSetting[3];
            txtAdjBoost_5.Value = vm.m_nMapBoostSetting[4];
            txtAdjBoost_6.Value = vm.m_nMapBoostSetting[5];
            txtAdjBoost_7.Value = vm.m_nMapBoostSetting[6];
            txtAdjBoost_8.Value = vm.m_nMapBoostSetting[7];
            txtAdjBoost_9.Value = vm.m_nMapBoostSetting[8];
            txtAdjBoost_10.Value = vm.m_nMapBoostSetting[9];
            txtAdjBoost_11.Value = vm.m_nMapBoostSetting[10];
            txtAdjBoost_12.Value = vm.m_nMapBoostSetting[11];
            txtAdjBoost_13.Value = vm.m_nMapBoostSetting[12];
            txtAdjBoost_14.Value = vm.m_nMapBoostSetting[13];

            txtAdjFuel_1.Value = vm.m_nFuelBiasSetting[0];
            txtAdjFuel_2.Value = vm.m_nFuelBiasSetting[1];
            txtAdjFuel_3.Value = vm.m_nFuelBiasSetting[2];
            txtAdjFuel_4.Value = vm.m_nFuelBiasSetting[3];
            txtAdjFuel_5.Value = vm.m_nFuelBiasSetting[4];
            txtAdjFuel_6.Value = vm.m_nFuelBiasSetting[5];
            txtAdjFuel_7.Value = vm.m_nFuelBiasSetting[6];
            txtAdjFuel_8.Value = vm.m_nFuelBiasSetting[7];
            txtAdjFuel_9.Value = vm.m_nFuelBiasSetting[8];
            txtAdjFuel_10.Value = vm.m_nFuelBiasSetting[9];
            txtAdjFuel_11.Value = vm.m_nFuelBiasSetting[10];
            txtAdjFuel_12.Value = vm.m_nFuelBiasSetting[11];
            txtAdjFuel_13.Value = vm.m_nFuelBiasSetting[12];
            txtAdjFuel_14.Value = vm.m_nFuelBiasSetting[13];

            txtAdjDuty_1.Value = vm.m_nDutyBiasSetting[0];
            txtAdjDuty_2.Value = vm.m_nDutyBiasSetting[1];
            txtAdjDuty_3.Value = vm.m_nDutyBiasSetting[2];
            txtAdjDuty_4.Value = vm.m_nDutyBiasSetting[3];
            txtAdjDuty_5.Value = vm.m_nDutyBiasSetting[4];
            txtAdjDuty_6.Value = vm.m_nDutyBiasSetting[5];
            txtAdjDuty_7.Value = vm.m_nDutyBiasSetting[6];
            txtAdjDuty_8.Value = vm.m_nDutyBiasSetting[7];
            txtAdjDuty_9.Value = vm.m_nDutyBiasSetting[8];
            txtAdjDuty_10.Value = vm.m_nDutyBiasSetting[9];
            txtAdjDuty_11.Value = vm.m_nDutyBiasSetting[10];
            txtAdjDuty_12.Value = vm.m_nDutyBiasSetting[11];
            txtAdjDuty_13.Value = vm.m_nDutyBiasSetting[12];
            txtAdjDuty_14.Value = vm.m_nDutyBiasSetting[13];

            // Entry 0 is a numeric value, while entries 1–6 are on/off switches stored as numbers.
            txtFlatBoost_1.Value = vm.m_fFlatBoostSetting[0];
            // The float is truncated before the test, so 1.0 or 1.9 turns the switch on and 0.0 or
            // 0.5 leaves it off.
            txtFlatBoost_2.IsToggled = ((int)vm.m_fFlatBoostSetting[1] == 1);
            txtFlatBoost_3.IsToggled = ((int)vm.m_fFlatBoostSetting[2] == 1);
            txtFlatBoost_4.IsToggled = ((int)vm.m_fFlatBoostSetting[3] == 1);
            txtFlatBoost_5.IsToggled = ((int)vm.m_fFlatBoostSetting[4] == 1);
            txtFlatBoost_6.IsToggled = ((int)vm.m_fFlatBoostSetting[5] == 1);
            txtFlatBoost_7.IsToggled = ((int)vm.m_fFlatBoostSetting[6] == 1);

            // Control suffixes are one higher than the array index: txtRoValue_5 shows entry 4.
            txtRoValue_5.Text = vm.m_strReadOnlyValueSetting[4];
            txtRoValue_6.Text = vm.m_strReadOnlyValueSetting[5];
            txtRoValue_7.Text = vm.m_strReadOnlyValueSetting[6];
            txtRoValue_8.Text = vm.m_strReadOnlyValueSetting[7];
        }

        /// <summary>
        /// The reverse of readProperties over the same subset of entries, so array slots the page
        /// has no control for keep their previous values.
        /// </summary>
        private void writeProperties()
        {
            Xamarin.Forms.BindableObject bindableObject = (Xamarin.Forms.BindableObject)this.BindingContext;
            RALTEVO.ViewModel.BluetoothDataViewModel vm = bindableObject as RALTEVO.ViewModel.BluetoothDataViewModel;

            // Each control value is turned into its string form and then parsed as an int.
            vm.m_nMapBoostSetting[0] = int.Parse(txtAdjBoost_1.Value.ToString());
            vm.m_nMapBoostSetting[1] = int.Parse(txtAdjBoost_2.Value.ToString());
            vm.m_nMapBoostSetting[2] = int.Parse(txtAdjBoost_3.Value.ToString());
            vm.m_nMapBoostSetting[3] = int.Parse(txtAdjBoost_4.Value.ToString());
            vm.m_nMapBoostSetting[4] = int.Parse(txtAdjBoost_5.Value.ToString());
            vm.m_nMapBoostSetting[5] = int.Parse(txtAdjBoost_6.Value.ToString());
            vm.m_nMapBoostSetting[6] = int.Parse(txtAdjBoost_7.Value.ToString());
            vm.m_nMapBoostSetting[7] = int.Parse(txtAdjBoost_8.Value.ToString());
            vm.m_nMapBoostSetting[8] = int.Parse(txtAdjBoost_9.Value.ToString());
            vm.m_nMapBoostSetting[9] = int.Parse(txtAdjBoost_10.Value.ToString());
            vm.m_nMapBoostSetting[10] = int.Parse(txtAdjBoost_11.Value.ToString());
            vm.m_nMapBoostSetting[11] = int.Parse(txtAdjBoost_12.Value.ToString());
            vm.m_nMapBoostSetting[12] = int.Parse(txtAdjBoost_13.Value.ToString());
            vm.m_nMapBoostSetting[13] = int.Parse(txtAdjBoost_14.Value.ToString());

            vm.m_nFuelBiasSetting[0] = int.Parse(txtAdjFuel_1.Value.ToString());
            vm.m_nFuelBiasSetting[1] = int.Parse(txtAdjFuel_2.Value.ToString());
            vm.m_nFuelBiasSetting[2] = int.Parse(txtAdjFuel_3.Value.ToString());
            vm.m_nFuelBiasSetting[3] = int.Parse(txtAdjFuel_4.Value.ToString());
            vm.m_nFuelBiasSetting[4] = int.Parse(txtAdjFuel_5.Value.ToString());
            vm.m_nFuelBiasSetting[5] = int.Parse(txtAdjFuel_6.Value.ToString());
            vm.m_nFuelBiasSetting[6] = int.Parse(txtAdjFuel_7.Value.ToString());
            vm.m_nFuelBiasSetting[7] = int.Parse(txtAdjFuel_8.Value.ToString());
            vm.m_nFuelBiasSetting[8] = int.Parse(txtAdjFuel_9.Value.ToString());
            vm.m_nFuelBiasSetting[9] = int.Parse(txtAdjFuel_10.Value.ToString());
            vm.m_nFuelBiasSetting[10] = int.Parse(txtAdjFuel_11.Value.ToString());
            vm.m_nFuelBiasSetting[11] = int.Parse(txtAdjFuel_12.Value.ToString());
            vm.m_nFuelBiasSetting[12] = int.Parse(txtAdjFuel_13.Value.ToString());
            vm.m_nFuelBiasSetting[13] = int.Parse(txtAdjFuel_14.Value.ToString());

            vm.m_nDutyBiasSetting[0] = int.Parse(txtAdjDuty_1.Value.ToString());
            vm.m_nDutyBiasSetting[1] = int.Parse(txtAdjDuty_2.Value.ToString());
            vm.m_nDutyBiasSetting[2] = int.Parse(txtAdjDuty_3.Value.ToString());
            vm.m_nDutyBiasSetting[3] = int.Parse(txtAdjDuty_4.Value.ToString());
            vm.m_nDutyBiasSetting[4] = int.Parse(txtAdjDuty_5.Value.ToString());
            vm.m_nDutyBiasSetting[5] = int.Parse(txtAdjDuty_6.Value.ToString());
            vm.m_nDutyBiasSetting[6] = int.Parse(txtAdjDuty_7.Value.ToString());
            vm.m_nDutyBiasSetting[7] = int.Parse(txtAdjDuty_8.Value.ToString());
            vm.m_nDutyBiasSetting[8] = int.Parse(txtAdjDuty_9.Value.ToString());
            vm.m_nDutyBiasSetting[9] = int.Parse(txtAdjDuty_10.Value.ToString());
            vm.m_nDutyBiasSetting[10] = int.Parse(txtAdjDuty_11.Value.ToString());
            vm.m_nDutyBiasSetting[11] = int.Parse(txtAdjDuty_12.Value.ToString());
            vm.m_nDutyBiasSetting[12] = int.Parse(txtAdjDuty_13.Value.ToString());
            vm.m_nDutyBiasSetting[13] = int.Parse(txtAdjDuty_14.Value.ToString());

            // Switches are stored as 1 or 0, which matches the `== 1` test in readProperties.
            vm.m_fFlatBoostSetting[0] = Convert.ToSingle(txtFlatBoost_1.Value);
            vm.m_fFlatBoostSetting[1] = (txtFlatBoost_2.IsToggled ? 1 : 0);
            vm.m_fFlatBoostSetting[2] = (txtFlatBoost_3.IsToggled ? 1 : 0);
            vm.m_fFlatBoostSetting[3] = (txtFlatBoost_4.IsToggled ? 1 : 0);
            vm.m_fFlatBoostSetting[4] = (txtFlatBoost_5.IsToggled ? 1 : 0);
            vm.m_fFlatBoostSetting[5] = (txtFlatBoost_6.IsToggled ? 1 : 0);
            vm.m_fFlatBoostSetting[6] = (txtFlatBoost_7.IsToggled ? 1 : 0);

            // The four text fields go back to the same indices 4–7 that readProperties fills.
            vm.m_strReadOnlyValueSetting[4] = txtRoValue_5.Text;
            vm.m_strReadOnlyValueSetting[5] = txtRoValue_6.Text;
            vm.m_strReadOnlyValueSetting[6] = txtRoValue_7.Text;
            vm.m_strReadOnlyValueSetting[7] = txtRoValue_8.Text;
        }

        /// <summary>
        /// Writes the view model arrays to the config file in the layout that loadConfig expects.
        /// </summary>
        private void saveConfig()
        {
            Xamarin.Forms.BindableObject bindableObject = (Xamarin.Forms.BindableObject)this.BindingContext;
            RALTEVO.ViewModel.BluetoothDataViewModel vm = bindableObject as RALTEVO.ViewModel.BluetoothDataViewModel;

            string strFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "/config.txt";

            try
            {
                string[] vs = new string[200];

                // Every slot starts as an empty string, so gap lines are written as blank lines.
                for (int i = 0; i < 200; i++)
                {
                    vs[i] = "";
                }

                // This tag must match the value that loadConfig compares against, or the saved
                // file will not load.
                vs[0] = "VER0005";

                int c = 0, cnt = 1;

                for (; c < 14; c++, cnt++)
                {
                    vs[cnt] = vm.m_nMapBoostSetting[c].ToString();
                }

                for (c = 0, cnt = 21; c < 14; c++, cnt++)
                {
                    vs[cnt] = vm.m_nFuelBiasSetting[c].ToString();
                }

                for (c = 0, cnt = 41; c < 14; c++, cnt++)
                {
                    vs[cnt] = vm.m_nDutyBiasSetting[c].ToString();
                }

                // 11 flat boost entries are saved, although the page edits only the first 7.
                for (c = 0, cnt = 61; c < 11; c++, cnt++)
                {
                    vs[cnt] = vm.m_fFlatBoostSetting[c].ToString();
                }

                // All 10 read-only strings are saved, including the ones the page never shows.
                for (c = 0, cnt = 81; c < 10; c++, cnt++)
                {
                    vs[cnt] = vm.m_strReadOnlyValueSetting[c];
                }

                // Replaces any existing file; an exception here or in the loops above ends the
                // save with no message.
                System.IO.File.WriteAllLines(strFilePath, vs);

            }
            catch (System.Exception e)
            {

            }
        }

        /// <summary>
        /// One handler for four buttons, told apart by the identity of the sender.
        /// </summary>
        void OnBtnClicked(object sender, System.EventArgs args)
        {
            Xamarin.Forms.BindableObject bindableObject = (Xamarin.Forms.BindableObject)this.BindingContext;
            RALTEVO.ViewModel.BluetoothDataViewModel vm = bindableObject as RALTEVO.ViewModel.BluetoothDataViewModel;

            // The view model is updated from the controls first, so the file gets what is on
            // screen, not older values.
            if (sender == btnSave)
            {
                // Save Config File
                writeProperties();

                saveConfig();

                // This toast follows the save even if saveConfig hit an exception.
                DependencyService.Get<IAndroidPopUp>().ShowToast("Save Config Finished");
            }

            // Loading only fills the view model, so readProperties must follow for the controls to
            // show the loaded values.
            if (sender == btnLoad)
            {
                // Load Config File

                loadConfig();
                readProperties();

                DependencyService.Get<IAndroidPopUp>().ShowToast("Load Config Finished");
            }

            // The on-screen values are pushed into the view model before the request is raised, so
            // that request works from the current edits.
            if (sender == btnSend)
            {
                // Send Message to ECU
                writeProperties();

                // Send and read each set their own flag value in the view model and reset the try
                // counter to 0.
                vm.EcuModeRequestFlag = 5;
                vm.EcuModeTryCount = 0;

                DependencyService.Get<IAndroidPopUp>().ShowToast("Request to Send Data");
            }

            if (sender == btnRead)
            {
                // No toast is shown for a read request.
                vm.EcuModeRequestFlag = 21;
                vm.EcuModeTryCount = 0;
            }
        }

        /// <summary>
        /// Timer callback: returning true keeps Device.StartTimer repeating, and returning false
        /// stops it, so hiding the page ends polling at the next tick.
        /// </summary>
        bool runTimer()
        {
            if (m_pageVisible)
            {
                Xamarin.Forms.BindableObject bindableObject = (Xamarin.Forms.BindableObject)this.BindingContext;
                RALTEVO.ViewModel.BluetoothDataViewModel vm = bindableObject as RALTEVO.ViewModel.BluetoothDataViewModel;

                if( vm != null ) { 
                    // A one-shot signal: clearing it before readProperties means each update
                    // refreshes the controls once, not on every tick.
                    if (vm.m_bUserUpdated)
                    {
                        vm.m_bUserUpdated = false;

                        readProperties();
                    }

                    // These two fields are refreshed every second, while fields 6 and 7 are set
                    // only when the page appears.
                    txtRoValue_5.Text = vm.getKnockDetection();
                    txtRoValue_8.Text = vm.getDtcState();
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Fills the controls before the timer starts, so the first tick never overwrites fresh
        /// control values with old ones.
        /// </summary>
        protected override void OnAppearing()
        {
            Xamarin.Forms.BindableObject bindableObject = (Xamarin.Forms.BindableObject)this.BindingContext;
            RALTEVO.ViewModel.BluetoothDataViewModel vm = bindableObject as RALTEVO.ViewModel.BluetoothDataViewModel;

            base.OnAppearing();

            // The controls show the view model state each time the page appears, not only the
            // first time.
            readProperties();

            m_pageVisible = true;

            // Fires every 1000 ms; the timer lives until runTimer sees m_pageVisible cleared.
            Device.StartTimer(TimeSpan.FromMilliseconds(1000), runTimer);
            txtRoValue_6.Text = vm.getVinData();
            txtRoValue_7.Text = vm.getProtocol();
            // Tells the view model the page is on screen; OnDisappearing clears this.
            vm.RequestScreenVisible = true;
        }

        /// <summary>
        /// Stores any unsaved edits in the view model when the page leaves the screen, so the next
        /// OnAppearing shows them again.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            Xamarin.Forms.BindableObject bindableObject = (Xamarin.Forms.BindableObject)this.BindingContext;
            RALTEVO.ViewModel.BluetoothDataViewModel vm = bindableObject as RALTEVO.ViewModel.BluetoothDataViewModel;

            writeProperties();

            // Clearing the flag makes the next runTimer tick return false and stop the timer.
            m_pageVisible = false;
            vm.RequestScreenVisible = false;
        }

        public void Control_event(object obj, ItemTappedEventArgs args)
        {

        }

        /// <summary>
        /// When an entry is completed with empty text, it gets "0", so a cleared field shows 0
        /// instead of nothing.
        /// </summary>
        void txtCompletedEvent(object sender, EventArgs e)
        {
            if(((Xamarin.Forms.Entry)(sender)).Text == "")
            {
                ((Xamarin.Forms.Entry)(sender)).Text = "0";

            }
        }
    }
}
