/*
 * Lets the user switch unit conversion on or off for temperature, pressure and speed, using a
 * BluetoothDataViewModel as the binding context. On appearing it copies the view model's three
 * flags into the switches and sets RequestScreenVisible. On disappearing it writes the switch
 * states back, stores them in the application properties, calls changeUnit and clears
 * RequestScreenVisible. m_pageVisible is true between these two events, and runTimer reads it.
 */
using RALTEVO.ViewModel;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RALTEVO.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UnitSetting : ContentPage
    {
        /// <summary>
        /// Set true in OnAppearing and false in OnDisappearing, so runTimer returns true only while
        /// the page is shown.
        /// </summary>
        private bool m_pageVisible = false;
        public UnitSetting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// BindingContext must be a BluetoothDataViewModel; otherwise the cast gives null and the
        /// first flag read throws.
        /// </summary>
        private void readProperties()
        {
            BluetoothDataViewModel bindingContext = this.BindingContext as BluetoothDataViewModel;
            chkTemperatureUnit.IsToggled = bindingContext.m_bUnitConvTemp;
            chkPressureUnit.IsToggled = bindingContext.m_bUnitConvPressure;
            chkSpeedUnit.IsToggled = bindingContext.m_bUnitConvSpeed;
        }
        private void writeProperties()
        {
            BluetoothDataViewModel bindingContext = this.BindingContext as BluetoothDataViewModel;
            bindingContext.m_bUnitConvTemp = chkTemperatureUnit.IsToggled;
            bindingContext.m_bUnitConvPressure = chkPressureUnit.IsToggled;
            bindingContext.m_bUnitConvSpeed = chkSpeedUnit.IsToggled;
            // Each flag is stored as its bool string under a fixed key, so the choice is kept in
            // the application properties once SavePropertiesAsync completes.
            Xamarin.Forms.Application.Current.Properties["UnitConvTemp"] = bindingContext.m_bUnitConvTemp.ToString();
            Xamarin.Forms.Application.Current.Properties["UnitConvPressure"] = bindingContext.m_bUnitConvPressure.ToString();
            Xamarin.Forms.Application.Current.Properties["UnitConvSpeed"] = bindingContext.m_bUnitConvSpeed.ToString();
            // The save task is not awaited, so OnDisappearing carries on before the write
            // finishes.
            Xamarin.Forms.Application.Current.SavePropertiesAsync();
        }
        private bool runTimer()
        {
            if (m_pageVisible)
            {
                string infobarText = "";
                BluetoothDataViewModel bindingContext = this.BindingContext as BluetoothDataViewModel;

                // Reads the first list entry, which must exist. For example, a value of 255 gives
                // the mode text alone, while 3.0 gives the mode text followed by " - #3".
                if ((byte)bindingContext.m_BtDataList[0].m_fValue == 255)
                {
                    infobarText = "  " + AppResources.EcuControlMode;
                }
                else
                {
                    infobarText = "  " + String.Format(AppResources.EcuControlMode  + " - #{0}", (Int32)bindingContext.m_BtDataList[0].m_fValue);
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        protected override void OnAppearing()
        {
            BluetoothDataViewModel bindingContext = this.BindingContext as BluetoothDataViewModel;

            base.OnAppearing();
            readProperties();
            m_pageVisible = true;
            bindingContext.RequestScreenVisible = true;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            BluetoothDataViewModel bindingContext = this.BindingContext as BluetoothDataViewModel;
            // The flags are written first, so changeUnit is called after the view model already
            // holds the new switch states.
            writeProperties();
            bindingContext.changeUnit();
            bindingContext.RequestScreenVisible = false;

            m_pageVisible = false;
        }

        public void Control_event(Object obj, ItemTappedEventArgs args)
        {

        }

    }
}
