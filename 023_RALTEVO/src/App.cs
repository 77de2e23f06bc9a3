using System;
using Prism;
using Prism.Ioc;
using RALTEVO.Services;
using RALTEVO.ViewModel;
using RALTEVO.Views;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace RALTEVO
{
    /// <summary>
    /// The app: one BluetoothDataViewModel shared by every page, the Bluetooth service working on
    /// it, and the tabs Realtime_Gauges, FaultCode, Log and Setting in a NavigationPage. Asks for
    /// the module's serial number first when none is stored.
    /// </summary>
    public partial class App : PrismApplication
    {
        public BluetoothDataViewModel m_ViewModel;
        public BluetoothService m_BluetoothService;

        /// <summary>
        /// Where the firmware page downloads the firmware list from: RALTEVO_FIRMWARE_LIST when set
        /// (a file:// or http:// URL on this machine for runs), else the firmware host. The list names
        /// each image by its URL, or by a path relative to the list.
        /// </summary>
        public static string FirmwareListUrl =>
            Environment.GetEnvironmentVariable("RALTEVO_FIRMWARE_LIST") ?? "https://www.firmware-host.example/firmware.lst";

        public App(IPlatformInitializer initializer) : base(initializer)
        {
        }

        /// <summary>The Log tab (App.Log.cs, built with the Log page).</summary>
        partial void AddLogTab(TabbedPage tabs);

        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
        }

        protected override void OnInitialized()
        {
            // The pages read these keys without checking for them: GAUGEn and LOGn as int
            // (LOGn = -1 for an empty chart slot), SERIAL as text.
            int[] nGauge = { clsConstant.nObdGaugeIndex1, clsConstant.nObdGaugeIndex2, clsConstant.nObdGaugeIndex3,
                             clsConstant.nObdGaugeIndex4, clsConstant.nObdGaugeIndex5, clsConstant.nObdGaugeIndex6 };
            int[] nLog = { clsConstant.nLogGraphIndex1, clsConstant.nLogGraphIndex2, clsConstant.nLogGraphIndex3, clsConstant.nLogGraphIndex4,
                           clsConstant.nLogGraphIndex5, clsConstant.nLogGraphIndex6, clsConstant.nLogGraphIndex7, clsConstant.nLogGraphIndex8,
                           clsConstant.nLogGraphIndex9, clsConstant.nLogGraphIndex10, clsConstant.nLogGraphIndex11, clsConstant.nLogGraphIndex12,
                           clsConstant.nLogGraphIndex13, clsConstant.nLogGraphIndex14, clsConstant.nLogGraphIndex15, clsConstant.nLogGraphIndex16,
                           clsConstant.nLogGraphIndex17, clsConstant.nLogGraphIndex18, clsConstant.nLogGraphIndex19, clsConstant.nLogGraphIndex20,
                           clsConstant.nLogGraphIndex21, clsConstant.nLogGraphIndex22, clsConstant.nLogGraphIndex23, clsConstant.nLogGraphIndex24 };
            for (int i = 0; i < nGauge.Length; i++)
                if (!Properties.ContainsKey("GAUGE" + (i + 1))) Properties["GAUGE" + (i + 1)] = nGauge[i];
            for (int i = 0; i < nLog.Length; i++)
                if (!Properties.ContainsKey("LOG" + (i + 1))) Properties["LOG" + (i + 1)] = nLog[i];
            if (!Properties.ContainsKey("SERIAL")) Properties["SERIAL"] = "";

            m_ViewModel = new BluetoothDataViewModel();
            m_ViewModel.loadSettings(Properties);

            var tabs = new TabbedPage();
            tabs.Children.Add(new Realtime_Gauges { BindingContext = m_ViewModel });
            tabs.Children.Add(new FaultCode { BindingContext = m_ViewModel });
            AddLogTab(tabs);
            tabs.Children.Add(new Setting { BindingContext = m_ViewModel });
            MainPage = new NavigationPage(tabs);

            m_BluetoothService = new BluetoothService(m_ViewModel);
            m_BluetoothService.Start();
            if (m_ViewModel.m_bAutoConnect) m_ViewModel.m_bEnableConnect = true;

            if (Properties["SERIAL"].ToString().Length != 8)
                PopupNavigation.Instance.PushAsync(new SerialInputPopupPage { BindingContext = m_ViewModel });

            // Cancel on the serial popup asks the program to end.
            Device.StartTimer(TimeSpan.FromMilliseconds(200), () =>
            {
                if (!m_ViewModel.ReqProgramFinish) return true;
                DependencyService.Get<ICloseApplication>()?.closeApplication();
                return false;
            });
        }
    }
}
