/*
 * Shows and edits app settings. The Bluetooth serial comes from persisted application properties,
 * while the shift indicator and auto-connect flag come from the BluetoothDataViewModel in
 * BindingContext. Edits are written back to that view model and to the properties. The tap
 * handlers open sub-setting pages modally, pass each one the same view model, and only push when
 * RequestScreenVisible is false. Another handler hands a debug text file under local application
 * data to the platform share sheet.
 */
using RALTEVO.ViewModel;
using Syncfusion.XForms.MaskedEdit;
using System;
using System.IO;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RALTEVO.Views
{
	public partial class Setting : ContentPage
	{
		public Setting ()
		{
			InitializeComponent ();
		}
        
		protected override void OnAppearing()
		{
			base.OnAppearing();

			// The page expects its BindingContext to be a BluetoothDataViewModel: the as cast
			// gives null otherwise, and vm is dereferenced below without a check.
			var vm = this.BindingContext as BluetoothDataViewModel;

            // The Properties indexer throws if no "SERIAL" entry exists yet, so that key must be
            // stored before this page appears.
            txtBluetoothSerial.Value = App.Current.Properties["SERIAL"].ToString();

			txtShiftIndicator.Value = vm.m_nShiftIndicator;
            chkAutoConnect.IsToggled = vm.m_bAutoConnect;

            txtShiftIndicator.Unfocus();
            txtBluetoothSerial.Unfocus();
        }
		protected override void OnDisappearing()
		{
			base.OnDisappearing();
            txtBluetoothSerial.Unfocus();
            txtShiftIndicator.Unfocus();
			// The write is skipped when the text still matches the stored value;
			// SavePropertiesAsync is not awaited, so the page continues while the save runs.
			if (App.Current.Properties["SERIAL"].ToString() != txtBluetoothSerial.Value.ToString())
			{
				App.Current.Properties["SERIAL"] = txtBluetoothSerial.Value.ToString();
				App.Current.SavePropertiesAsync();
			}
		}

		/// <summary>
		/// Only the shift indicator editor is handled. Convert.ToInt32 turns its value into a
		/// number, for example "6500" becomes 6500, stored back as the string "6500"; non-numeric
		/// text makes it throw.
		/// </summary>
		private void txtCompletedEvent(object sender, EventArgs e)
		{
			var vm = this.BindingContext as BluetoothDataViewModel; 

			if (sender == txtShiftIndicator)
			{
				vm.m_nShiftIndicator = Convert.ToInt32(txtShiftIndicator.Value);
                App.Current.Properties["ShiftIndicator"] = vm.m_nShiftIndicator.ToString();
                App.Current.SavePropertiesAsync();
			}

		}


        /// <summary>
        /// Saves the serial on every value change, so the stored value normally matches the editor
        /// before OnDisappearing compares them.
        /// </summary>
        private void MaskedEdit_OnValueChanged(object sender, Syncfusion.XForms.MaskedEdit.ValueChangedEventArgs e)
		{
			if (sender == txtBluetoothSerial)
			{
				App.Current.Properties["SERIAL"] = txtBluetoothSerial.Value.ToString();
				App.Current.SavePropertiesAsync();
			}
		}

		/// <summary>
		/// The flag is persisted through bool.ToString, so the "AutoConnect" property holds "True"
		/// or "False".
		/// </summary>
		private void switchToggledEvent(object sender, ToggledEventArgs e)
		{
			var vm = this.BindingContext as BluetoothDataViewModel;

			if (sender == chkAutoConnect)
			{
				vm.m_bAutoConnect = chkAutoConnect.IsToggled;
				App.Current.Properties["AutoConnect"] = vm.m_bAutoConnect.ToString();
				App.Current.SavePropertiesAsync();
			}
		}

        /// <summary>
        /// Every sub-page handler follows this pattern: skip if another request screen is already
        /// up, otherwise share the view model with the new page and push it modally.
        /// </summary>
        async void OnAdjustTapped(object sender, EventArgs e)
        {
            var     vm = this.BindingContext as BluetoothDataViewModel;

            if (vm.RequestScreenVisible == false)
            {
                Adjust AdjustPage = new Adjust();

                // The flag is set before the await, so a second tap while the push is still in
                // progress finds it true and opens nothing.
                vm.RequestScreenVisible = true;
                AdjustPage.BindingContext = vm;
                await Navigation.PushModalAsync(AdjustPage);
            }
        }

        async void OnDebuggingSendInfo (object sender, EventArgs e)
        {
            try
            {
                // The file is expected at the "debug/debug.txt" path under the local application
                // data folder.
                string strPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "/debug" + "/debug.txt";
                // The returned task is not awaited, so the catch below only sees exceptions raised
                // while building the request or starting the call.
                Share.RequestAsync(new ShareFileRequest
                {
                    Title = "Debug File Export",
                    File = new ShareFile(strPath)
                });
            }
            catch (Exception ex)
            {
                // Failures are reported as a short toast through the IAndroidPopUp dependency
                // service.
                DependencyService.Get<IAndroidPopUp>().ShowShortToast(ex.Message);
            }
        }
        async void OnWmiTapped(object sender, EventArgs e)
        {
            var vm = this.BindingContext as BluetoothDataViewModel;

            if (vm.RequestScreenVisible == false)
            {
                WmiSetting WmiSettingPage = new WmiSetting();

                vm.RequestScreenVisible = true;
                WmiSettingPage.BindingContext = vm;

                await Navigation.PushModalAsync(WmiSettingPage);
            }
        }

        async void OnMapTapped(object sender, EventArgs e)
        {
            var vm = this.BindingContext as BluetoothDataViewModel;

            if (vm.RequestScreenVisible == false)
            {
                // The map button opens the Control page.
                Control ControlPage = new Control();

                vm.RequestScreenVisible = true;
                ControlPage.BindingContext = vm;
                await Navigation.PushModalAsync(ControlPage);
            }
        }

        async void OnFirmwareTapped(object sender, EventArgs e)
        {
            var vm = this.BindingContext as BluetoothDataViewModel;

            if (vm.RequestScreenVisible == false)
            {
                Firmware FirmwarePage = new Firmware();

                vm.RequestScreenVisible = true;
                FirmwarePage.BindingContext = vm;

                await Navigation.PushModalAsync(FirmwarePage);
            }
        }

        async void OnLoggingTapped(object sender, EventArgs e)
        {
            var vm = this.BindingContext as BluetoothDataViewModel;

            if (vm.RequestScreenVisible == false)
            {
                 LogSetting LogPage = new LogSetting();

                vm.RequestScreenVisible = true;
                LogPage.BindingContext = vm;
                await Navigation.PushModalAsync(LogPage);
            }
        }

        async void OnUnitTapped(object sender, EventArgs e)
        {
            var vm = this.BindingContext as BluetoothDataViewModel;

            if (vm.RequestScreenVisible == false)
            {
               UnitSetting UnitPage = new UnitSetting();

                vm.RequestScreenVisible = true;
                UnitPage.BindingContext = vm;
                await Navigation.PushModalAsync(UnitPage);
            }
        }

        async void OnGaugeTapped(object sender, EventArgs e)
        {
            var vm = this.BindingContext as BluetoothDataViewModel;

            if (vm.RequestScreenVisible == false)
            {
                GaugeSetting GaugePage = new GaugeSetting();

                vm.RequestScreenVisible = true;
                GaugePage.BindingContext = vm;
                await Navigation.PushModalAsync(GaugePage);
            }
        }

        async void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
        }

    }
}
