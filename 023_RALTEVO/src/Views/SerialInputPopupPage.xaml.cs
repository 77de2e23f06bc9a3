/*
 * A popup that collects an 8-character serial number, prefilled from the app's persisted "SERIAL"
 * property. A successful registration saves the serial and sets SerialInputFinish on the
 * BluetoothDataViewModel taken from BindingContext. Cancel or the back button sets
 * ReqProgramFinish instead. Each of these exits pops every open popup.
 */
using RALTEVO.ViewModel;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Extensions;

namespace RALTEVO.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SerialInputPopupPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        public SerialInputPopupPage()
        {
            InitializeComponent();

            // The serial is prefilled only when OnReg has stored one in an earlier session.
            if (Application.Current.Properties.ContainsKey("SERIAL"))
            {
                SerialNumber.Text = Application.Current.Properties["SERIAL"].ToString();
            }
        }

        void OnCloseButtonTapped(object sender, EventArgs e)
        {
            CloseAllPopup();
        }

        protected override bool OnBackgroundClicked()
        {
            // Return false if you don't want to close this popup page when a background of the popup page is clicked
            CloseAllPopup();
            return false;
        }

        async void CloseAllPopup()
        {
            await Navigation.PopAllPopupAsync();
        }

        async void OnReg(object sender, EventArgs e)
        {
            // Null is tested first so the Length check below never dereferences null. An empty
            // string falls through to the length check.
            if (SerialNumber.Text == null)
            {
                await DisplayAlert("Error", "Serial number is empty", "OK");
            }
            else if (SerialNumber.Text.Length != 8)
            {
                await DisplayAlert("Error", "Serial number must be 8 digit", "OK");
            }
            else
            {
                BluetoothDataViewModel vm = BindingContext as BluetoothDataViewModel;

                string strSerial = "";
                strSerial = SerialNumber.Text;

                Application.Current.Properties["SERIAL"] = strSerial;
                // The save is awaited before the flag is set, so the view model sees completion
                // only after the serial is persisted.
                await Application.Current.SavePropertiesAsync();

                vm.SerialInputFinish = true;
                CloseAllPopup();
            }

        }


        void OnCancel(object sender, EventArgs e)
        {
            BluetoothDataViewModel vm = BindingContext as BluetoothDataViewModel;

            CloseAllPopup();
            // CloseAllPopup is async void and not awaited, so this flag is set while the popups
            // may still be closing.
            vm.ReqProgramFinish = true;
        }

        protected override bool OnBackButtonPressed()
        {
            BluetoothDataViewModel vm = BindingContext as BluetoothDataViewModel;

            CloseAllPopup();
            vm.ReqProgramFinish = true;

            return false;
        }
    }
}
