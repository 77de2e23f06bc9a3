/*
 * Runs each tick of the realtime gauge page: while visible, it blinks the shown layout's alarm
 * frame when RPM or high speed reaches the shift indicator with Bluetooth and a data source on,
 * then refreshes the gauges and the log button.
 */
using Xamarin.Forms;
using RALTEVO.ViewModel;
using Prism;
using RALTEVO_V2.Utility;
using Rg.Plugins.Popup.Services;

namespace RALTEVO.Views
{
	public partial class Realtime_Gauges : ContentPage
	{
		private bool runTimer() 
		{
			// When hidden, both alarms are cleared and false is returned.
			if (m_bRealTimeGaugeVisible == false)
			{
				cv_h_alarm.IsVisible = false;
				cv_v_alarm.IsVisible = false;
				return false;
			}

			BluetoothDataViewModel dtvm = BindingContext as BluetoothDataViewModel;
			bool	bAlarmEnable = false;

			{
				m_nTimerCnt++;
				// Values are truncated to int first, so with a threshold of 6000 an RPM of 5999.9
				// becomes 5999 and raises no alarm.
				if ( (int)dtvm.m_BtDataList[(int)MY_CONST.PID.kRPM].m_fValue >= dtvm.m_nShiftIndicator ||
				     (int)dtvm.m_BtDataList[(int)MY_CONST.PID.kSPEEDH].m_fValue >= dtvm.m_nShiftIndicator  )
				{
					if ( (dtvm.BlueToothOn == true) && (dtvm.SysaLiaOn == true || dtvm.ObdOn == true))
						bAlarmEnable = true;		// 경고 작동 
				}
		
				if ( bAlarmEnable )
				{
					cv_v.Padding = new Thickness(2, 2, 2, 2);		// cv_v
					cv_h.Padding = new Thickness(2, 2, 2, 2);		// cv_h

					// The counter rises on every tick, so the alarm toggles about every fifth
					// tick.
					if ( m_nTimerCnt > 4 )
					{
						m_nTimerCnt = 0;
						if ( Content == Realtime_Gauges_V )
						{
							if ( cv_v_alarm.IsVisible == true )
								cv_v_alarm.IsVisible = false;
							else
								cv_v_alarm.IsVisible = true;
						}
						else
						{
							if ( cv_h_alarm.IsVisible == true )
								cv_h_alarm.IsVisible = false;
							else
								cv_h_alarm.IsVisible = true;
						}
					}
				}
				else
				{
					// Both alarms are hidden so neither stays lit after values drop.
					cv_v.Padding = new Thickness( 0, 0, 0, 0);		// cv_v
					cv_h.Padding = new Thickness( 0, 0, 0, 0);		// cv_h
					cv_h_alarm.IsVisible = false;
					cv_v_alarm.IsVisible = false;
				}
			}

			setGaugeValue();		// realtime gauge에 실시간 데이터를 표시 
			displayStartLogBtn();	// Start Log button display 

			return true;
		}
	}
}
