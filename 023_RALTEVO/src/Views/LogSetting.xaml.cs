/*
 * Xamarin.Forms page for editing logging settings held on the BluetoothDataViewModel binding
 * context. On appearing it copies the view model's values into its pickers, text entry and switch,
 * then sets RequestScreenVisible. On disappearing it copies the controls back, stores the settings
 * as strings in Application.Current.Properties, and clears the flag.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RALTEVO.ViewModel;

namespace RALTEVO.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LogSetting : ContentPage
    {
        /// <summary>
        /// True only between OnAppearing and OnDisappearing; runTimer returns this value.
        /// </summary>
        private bool m_pageVisible = false;
        public LogSetting()
        {
            InitializeComponent();

        }

        /// <summary>
        /// When visible, builds a label from the first m_BtDataList entry, adding "#" and its
        /// integer value unless it truncates to 0xFF (255); for example, 3.7 gives "#3".
        /// </summary>
        private bool runTimer()
        {
            BluetoothDataViewModel vm = this.BindingContext as BluetoothDataViewModel;
            if (m_pageVisible)
            {
                string txt = "";
                if ((int)vm.m_BtDataList[0].m_fValue != 0xFF)
                {
                    txt = "  " + AppResources.EcuControlMode + " - #" + ((int)vm.m_BtDataList[0].m_fValue);
                }
                else
                {
                    txt = "  " + AppResources.EcuControlMode;
                }
                return true;
            }
            else
                return false;
        }

        protected override void OnAppearing()
        {
            BluetoothDataViewModel vm = this.BindingContext as BluetoothDataViewModel;

            base.OnAppearing();
            m_pageVisible = true;
            readProperties();
            vm.RequestScreenVisible = true;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            BluetoothDataViewModel vm = this.BindingContext as BluetoothDataViewModel;
            writeProperties();
            vm.RequestScreenVisible = false;
           m_pageVisible = false;
        }

        /// <summary>
        /// Picker SelectedIndex is taken directly from the stored integers, so each picker's item
        /// order must match those stored values.
        /// </summary>
        private void readProperties()
        {
            BluetoothDataViewModel vm = this.BindingContext as BluetoothDataViewModel;
            picWotAutologTimeout.SelectedIndex = vm.m_nWotAutoLogTimeOut;
            picWotAutologThreshold.SelectedIndex = vm.m_nWotAutoLogThreshold;
            txtLogFileSuffix.Text = vm.m_strLogFileSufix;

            chkCombineLog.IsToggled = vm.m_bCombineLog;
        }

        private void writeProperties()
        {
            BluetoothDataViewModel vm = this.BindingContext as BluetoothDataViewModel;
            vm.m_nWotAutoLogTimeOut = picWotAutologTimeout.SelectedIndex;
            vm.m_nWotAutoLogThreshold = picWotAutologThreshold.SelectedIndex;
            vm.m_strLogFileSufix = txtLogFileSuffix.Text;
            vm.m_bCombineLog = chkCombineLog.IsToggled;


            // IgnoreAutoLog and LogSufix are saved from the view model unchanged, because this
            // page has no control for them.
            Application.Current.Properties["WotAutoLogTimeOut"] = vm.m_nWotAutoLogTimeOut.ToString();
            Application.Current.Properties["WotAutoLogThreshold"] = vm.m_nWotAutoLogThreshold.ToString();
            Application.Current.Properties["IgnoreAutoLog"] = vm.m_bIgnoreAutoLog.ToString();
            Application.Current.Properties["LogFileSufix"] = vm.m_strLogFileSufix;
            Application.Current.Properties["LogSufix"] = vm.m_bLogSufix.ToString();
            Application.Current.Properties["CombineLog"] = vm.m_bCombineLog.ToString();
            // Not awaited, so the page can close before the save completes.
            Application.Current.SavePropertiesAsync();
        }

        public void Control_event(object obj, ItemTappedEventArgs args)
		{
		
		}

	}
}
