/*
 * Runs a real-time gauge page that, while visible, takes the shared Bluetooth view model out of
 * ECU control mode and restores it when hidden. On each appearance it reloads six gauge selections
 * from application properties and rebuilds the gauges once after a theme change. The connect and
 * start-log buttons set flags on the view model and swap button images, picked by theme (0 or any
 * other) and by whether the vertical or horizontal layout is the current content. Every handler
 * assumes the BindingContext is a BluetoothDataViewModel.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RALTEVO.Services;
using RALTEVO.ViewModel;
using System.Timers;
using Syncfusion.XForms.Buttons;
using Rg.Plugins.Popup.Services;

namespace RALTEVO.Views
{
    public partial class Realtime_Gauges : ContentPage
    {

        protected override void OnSizeAllocated (double width, double height)
		{
			// refreshGauge calls the base method, then rebuilds the gauges for the new width and height.
			refreshGauge (width,height,false);
		}

		protected override void OnAppearing ()
		{
			base.OnAppearing ();

			BluetoothDataViewModel bluetoothDataViewModel = this.BindingContext as BluetoothDataViewModel;

			// The theme refresh is followed by clearing the flag, so it runs once per theme change
			// rather than on every appearance.
			if(bluetoothDataViewModel.m_bRefreshTheme==true)
			{
				refreshGauge(0,0,true);
				bluetoothDataViewModel.m_bRefreshTheme=false;
			}

			bluetoothDataViewModel.EcuControlMode = false;

			m_bRealTimeGaugeVisible = true;
            m_bGaugeInfoV = false;
            m_bGaugeInfoH = false;

            // Selections are reread on every appearance, so changes saved elsewhere take effect. A
            // missing key throws KeyNotFoundException, and a non-integer value throws
            // FormatException.
            m_nGaugeIndex[0] = int.Parse(Application.Current.Properties["GAUGE1"].ToString());
            m_nGaugeIndex[1] = int.Parse(Application.Current.Properties["GAUGE2"].ToString());
            m_nGaugeIndex[2] = int.Parse(Application.Current.Properties["GAUGE3"].ToString());
            m_nGaugeIndex[3] = int.Parse(Application.Current.Properties["GAUGE4"].ToString());
            m_nGaugeIndex[4] = int.Parse(Application.Current.Properties["GAUGE5"].ToString());
            m_nGaugeIndex[5] = int.Parse(Application.Current.Properties["GAUGE6"].ToString());



            Realtime_Gages_Init();

			btnConnect.Focus();

        }

        protected override void OnDisappearing ()
		{
			base.OnDisappearing ();

			BluetoothDataViewModel bluetoothDataViewModel = this.BindingContext as BluetoothDataViewModel;
			// This reverses the OnAppearing change, handing control back to ECU mode once the
			// gauges are hidden.
			bluetoothDataViewModel.EcuControlMode = true;
			m_bRealTimeGaugeVisible = false;

		}


		/// <summary>
		/// Toggles m_bEnableConnect. Turning it off also sets m_bSaveDebugLog, and turning it on
		/// sets m_bClearDebugLog; neither flag is cleared here. Images are numbered 1 and 2 for
		/// theme 0 (vertical and horizontal) and 3 and 4 for other themes. For example, theme 0 in
		/// the horizontal layout while connected shows Connect2_off.png.
		/// </summary>
		void btnConnectClick(object sender, EventArgs args)
		{
			BluetoothDataViewModel p = this.BindingContext as BluetoothDataViewModel;

			if (p.m_nGaugeTheme == 0) {
				if (this.Content == Realtime_Gauges_V) {
					if (p.m_bEnableConnect == true) {
						p.m_bEnableConnect = false;
						p.m_bSaveDebugLog = true;
						imgConnect.Source = "Connect1_off.png";
					} else {

						p.m_bEnableConnect = true;
						p.m_bClearDebugLog = true;
						imgConnect.Source = "Connect1_on.png";
					}
				} else {
					if (p.m_bEnableConnect == true) {
						p.m_bEnableConnect = false;
						p.m_bSaveDebugLog = true;
						imgConnect_h.Source = "Connect2_off.png";
					} else {
						p.m_bEnableConnect = true;
						p.m_bClearDebugLog = true;
						imgConnect_h.Source = "Connect2_on.png";
					}
				}
			} else {
				if (this.Content == Realtime_Gauges_V) {
					if (p.m_bEnableConnect == true) {
						p.m_bEnableConnect = false;
						p.m_bSaveDebugLog = true;
						imgConnect.Source = "Connect3_off.png";
					} else {

						p.m_bEnableConnect = true;
						p.m_bClearDebugLog = true;
						imgConnect.Source = "Connect3_on.png";
					}
				} else {
					if (p.m_bEnableConnect == true) {
						p.m_bEnableConnect = false;
						p.m_bSaveDebugLog = true;
						imgConnect_h.Source = "Connect4_off.png";
					} else {
						p.m_bEnableConnect = true;
						p.m_bClearDebugLog = true;
						imgConnect_h.Source = "Connect4_on.png";
					}
				}
			}
		}
			

		/// <summary>
		/// Uses the same image numbering as the connect button. The "on" image shows only when
		/// m_nSaveLogging is exactly 1, and any other value shows "off".
		/// </summary>
		private void displayStartLogBtn()
		{
			BluetoothDataViewModel p = this.BindingContext as BluetoothDataViewModel;

			if (p.m_nGaugeTheme == 0) {
				if (this.Content == Realtime_Gauges_V) {
					if (p.m_nSaveLogging == 1)
						imgStartLog.Source = "StartLogging1_on.png";
					else
						imgStartLog.Source = "StartLogging1_off.png";

				} else {
					if (p.m_nSaveLogging == 1)
						imgStartLog_h.Source = "StartLogging2_on.png";
					else
						imgStartLog_h.Source = "StartLogging2_off.png";
				}
			} else {
				if (this.Content == Realtime_Gauges_V) {
					if (p.m_nSaveLogging == 1)
						imgStartLog.Source = "StartLogging3_on.png";
					else
						imgStartLog.Source = "StartLogging3_off.png";

				} else {
					if (p.m_nSaveLogging == 1)
						imgStartLog_h.Source = "StartLogging4_on.png";
					else
						imgStartLog_h.Source = "StartLogging4_off.png";
				}
			}
		}

		void btnStartLogClick(object sender, EventArgs args)
		{
			BluetoothDataViewModel p = this.BindingContext as BluetoothDataViewModel;

			// Logging starts only while SysaLiaOn is true and logging is not already running, so
			// a second press does not reset the start time.
			if (p.SysaLiaOn == true && p.m_nSaveLogging == 0) {
				DependencyService.Get<IAndroidPopUp>().ShowShortToast("Start Logging");

				p.m_nSaveLogging = 1;
				// The start time is taken from local time, DateTime.Now.
				p.m_dtSaveLogging = DateTime.Now;
				p.m_bEnableLogging = true;
			}

		}
	}
}
