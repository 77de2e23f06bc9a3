/*
 * Moves a group of settings back and forth between the page's numeric boxes and switches and the
 * BluetoothDataViewModel that is its BindingContext, and raises request codes on that view model
 * when buttons are pressed. OnAppearing loads the controls and starts a one-second timer. While
 * the page is visible, the timer reloads the controls whenever the view model sets m_bWmiUpdated,
 * and it mirrors item 6 of m_BtDataList onto the btnWmi_1 switch. On disappearing, and before a
 * send request, writeProperties copies the controls back into the view model and saves them to
 * Application.Current.Properties.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfNumericTextBox.XForms;
using System.Runtime.ConstrainedExecution;
using RALTEVO.ViewModel;

namespace RALTEVO.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class WmiSetting : ContentPage
	{
		/// <summary>
		/// Set true in OnAppearing and false in OnDisappearing; once it is false, runTimer returns
		/// false and the Device.StartTimer loop stops.
		/// </summary>
		private bool m_pageVisible = false;

		/// <summary>
		/// True only while runTimer itself sets btnWmi_1 from received data, so btnClickEvent does
		/// not turn that change into a request.
		/// </summary>
		private bool m_bSwitchFromData = false;

		public WmiSetting ()
		{
			InitializeComponent ();
		}

		/// <summary>
		/// BindingContext must be a BluetoothDataViewModel here, because the result is used without
		/// a null check. A flag entry equal to 1 turns its switch on, and any other value turns it
		/// off.
		/// </summary>
		void readProperties ()
		{
			BluetoothDataViewModel _viewModel = (this.BindingContext as BluetoothDataViewModel);
            txtWmi_1.Value = _viewModel.m_fBlt_Meth_BstAdd;
            txtWmi_2.Value = _viewModel.m_fBlt_Meth_BstMin;
            txtWmi_3.Value = _viewModel.m_fBlt_Meth_BstMax;
            txtBoost_Offset.Value = _viewModel.m_fBlt_Boost_Offset;
            txtMap_Offset.Value = _viewModel.m_fBlt_Map_Offset;

            txtTrigger_1_1.IsToggled = _viewModel.m_nBlt_ApplyControl_METH[0] == 1 ? true : false;
            txtTrigger_1_2.IsToggled = _viewModel.m_nBlt_ApplyControl_METH[1] == 1 ? true : false;
            txtTrigger_1_3.IsToggled = _viewModel.m_nBlt_ApplyControl_METH[2] == 1 ? true : false;
            txtTrigger_1_4.IsToggled = _viewModel.m_nBlt_ApplyControl_METH[3] == 1 ? true : false;
            txtTrigger_1_5.IsToggled = _viewModel.m_nBlt_ApplyControl_METH[4] == 1 ? true : false;

            txtTrigger_2.Value = _viewModel.m_nBlt_Meth_RpmMin;
            txtTrigger_3.Value = _viewModel.m_nBlt_Meth_RpmMax;
            txtTrigger_4.Value = _viewModel.m_nBlt_Meth_TpsMin;
            txtTrigger_5.Value = _viewModel.m_nBlt_Meth_GearMin;
            txtTrigger_6.Value = _viewModel.m_fBlt_Meth_SparkMin;
            txtTrigger_7.Value = _viewModel.m_fBlt_Meth_AfrMin;
        }

        /// <summary>
        /// Reverses readProperties. Any exception is swallowed, for example from a value outside
        /// 0..65535 in a UInt16 field. The assignments made before the failure stay in place, and
        /// the save is skipped.
        /// </summary>
        void writeProperties ()
		{
            try
            {
                BluetoothDataViewModel _viewModel = (this.BindingContext as BluetoothDataViewModel);
                _viewModel.m_fBlt_Meth_BstAdd = Convert.ToSingle(txtWmi_1.Value);
                _viewModel.m_fBlt_Meth_BstMin = Convert.ToSingle(txtWmi_2.Value);
                _viewModel.m_fBlt_Meth_BstMax = Convert.ToSingle(txtWmi_3.Value);
                _viewModel.m_fBlt_Boost_Offset = Convert.ToSingle(txtBoost_Offset.Value);
                _viewModel.m_fBlt_Map_Offset = Convert.ToSingle(txtMap_Offset.Value);

                // Switch states are stored as 1 or 0, which is the encoding readProperties tests
                // for.
                _viewModel.m_nBlt_ApplyControl_METH[0] = (UInt16)(txtTrigger_1_1.IsToggled ? 1 : 0);
                _viewModel.m_nBlt_ApplyControl_METH[1] = (UInt16)(txtTrigger_1_2.IsToggled ? 1 : 0);
                _viewModel.m_nBlt_ApplyControl_METH[2] = (UInt16)(txtTrigger_1_3.IsToggled ? 1 : 0);
                _viewModel.m_nBlt_ApplyControl_METH[3] = (UInt16)(txtTrigger_1_4.IsToggled ? 1 : 0);
                _viewModel.m_nBlt_ApplyControl_METH[4] = (UInt16)(txtTrigger_1_5.IsToggled ? 1 : 0);

                _viewModel.m_nBlt_Meth_RpmMin = Convert.ToUInt16(txtTrigger_2.Value);
                _viewModel.m_nBlt_Meth_RpmMax = Convert.ToUInt16(txtTrigger_3.Value);
                _viewModel.m_nBlt_Meth_TpsMin = Convert.ToUInt16(txtTrigger_4.Value);
                _viewModel.m_nBlt_Meth_GearMin = Convert.ToUInt16(txtTrigger_5.Value);
                _viewModel.m_fBlt_Meth_SparkMin = Convert.ToSingle(txtTrigger_6.Value);
                _viewModel.m_fBlt_Meth_AfrMin = Convert.ToSingle(txtTrigger_7.Value);

                // Each setting is stored as its ToString() text under a fixed key so that it
                // persists when SavePropertiesAsync runs.
                Xamarin.Forms.Application.Current.Properties["WmiSetting_1"] = _viewModel.m_fBlt_Meth_BstAdd.ToString();
                Xamarin.Forms.Application.Current.Properties["WmiSetting_2"] = _viewModel.m_fBlt_Meth_BstMin.ToString();
                Xamarin.Forms.Application.Current.Properties["WmiSetting_3"] = _viewModel.m_fBlt_Meth_BstMax.ToString();
                Xamarin.Forms.Application.Current.Properties["Boost_Offset"] = _viewModel.m_fBlt_Boost_Offset.ToString();
                Xamarin.Forms.Application.Current.Properties["Map_Offset"] = _viewModel.m_fBlt_Map_Offset.ToString();

                Xamarin.Forms.Application.Current.Properties["ExtTriggerSetting_1_1"] = _viewModel.m_nBlt_ApplyControl_METH[0].ToString();
                Xamarin.Forms.Application.Current.Properties["ExtTriggerSetting_1_2"] = _viewModel.m_nBlt_ApplyControl_METH[1].ToString();
                Xamarin.Forms.Application.Current.Properties["ExtTriggerSetting_1_3"] = _viewModel.m_nBlt_ApplyControl_METH[2].ToString();
                Xamarin.Forms.Application.Current.Properties["ExtTriggerSetting_1_4"] = _viewModel.m_nBlt_ApplyControl_METH[3].ToString();
                Xamarin.Forms.Application.Current.Properties["ExtTriggerSetting_1_5"] = _viewModel.m_nBlt_ApplyControl_METH[4].ToString();

                Xamarin.Forms.Application.Current.Properties["ExtTriggerSetting_2"] = _viewModel.m_nBlt_Meth_RpmMin.ToString();
                Xamarin.Forms.Application.Current.Properties["ExtTriggerSetting_3"] = _viewModel.m_nBlt_Meth_RpmMax.ToString();
                Xamarin.Forms.Application.Current.Properties["ExtTriggerSetting_4"] = _viewModel.m_nBlt_Meth_TpsMin.ToString();
                Xamarin.Forms.Application.Current.Properties["ExtTriggerSetting_5"] = _viewModel.m_nBlt_Meth_GearMin.ToString();
                Xamarin.Forms.Application.Current.Properties["ExtTriggerSetting_6"] = _viewModel.m_fBlt_Meth_SparkMin.ToString();
                Xamarin.Forms.Application.Current.Properties["ExtTriggerSetting_7"] = _viewModel.m_fBlt_Meth_AfrMin.ToString();

                // The save is started but not awaited, so the method returns before it finishes.
                Xamarin.Forms.Application.Current.SavePropertiesAsync();
            }
            catch (Exception error)
            {
            }	
		}

		/// <summary>
		/// The return value tells Device.StartTimer whether to tick again: true keeps the
		/// one-second loop running while the page is visible.
		/// </summary>
		bool runTimer()
		{
			if (m_pageVisible)
			{
				BluetoothDataViewModel _viewModel = (this.BindingContext as BluetoothDataViewModel);
				if (_viewModel != null)
				{
					if (_viewModel.m_bWmiUpdated)
					{
						// The flag is cleared before reloading, so each update refreshes the
						// controls once.
						_viewModel.m_bWmiUpdated = false;
						readProperties();
					}

					if (_viewModel.bUpdateBtData)
					{
						_viewModel.bUpdateBtData = false;
						// This guard brackets the IsToggled changes below.
						m_bSwitchFromData = true;
						// A nonzero value turns the switch on and shows the value truncated to an
						// int in the label, so 3.7 displays as "[3]".
						if (_viewModel.m_BtDataList[6].m_fValue != 0)
                        {
							btnWmi_1.IsToggled = true;
							txtMethPrime.Text = String.Format("Meth Prime/Purge [{0}]", (int)_viewModel.m_BtDataList[6].m_fValue);
						}
                        else
                        {
							btnWmi_1.IsToggled = false;
							txtMethPrime.Text = "Meth Prime/Purge";
						}
						m_bSwitchFromData = false;
					}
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
			BluetoothDataViewModel _viewModel = (this.BindingContext as BluetoothDataViewModel);
			base.OnAppearing();
			readProperties();
			m_pageVisible = true;
            // m_pageVisible is set before the timer starts, so its first tick does not return
            // false and stop it.
            Device.StartTimer(TimeSpan.FromMilliseconds(1000), runTimer);
            _viewModel.RequestScreenVisible = true;
        }

        protected override void OnDisappearing()
        {
			base.OnDisappearing();
			BluetoothDataViewModel _viewModel = (this.BindingContext as BluetoothDataViewModel);
            // Values are written back before visibility is cleared, while the controls still hold
            // what the user entered.
            writeProperties();
			_viewModel.RequestScreenVisible = false;
			m_pageVisible = false;

			txtWmi_1.Unfocus();
			txtWmi_2.Unfocus();
			txtWmi_3.Unfocus();

			txtTrigger_2.Unfocus();
			txtTrigger_3.Unfocus();
			txtTrigger_4.Unfocus();
			txtTrigger_5.Unfocus();
			txtTrigger_6.Unfocus();
			txtTrigger_7.Unfocus();
        }

		public void Control_event (Object obj, ItemTappedEventArgs args)
		{
		}

		/// <summary>
		/// One handler serves three controls, told apart by sender. Each request is raised only
		/// when EcuModeRequestCode is not REQ_CODE_METH, and each request resets EcuModeTryCount to
		/// 0.
		/// </summary>
		private void btnClickEvent(Object sender, EventArgs args)
		{
			BluetoothDataViewModel _viewModel = (this.BindingContext as BluetoothDataViewModel);
			if (sender == btnWmi_1)
			{
				if (_viewModel != null && !m_bSwitchFromData)
				{
					if (_viewModel.EcuModeRequestCode != (byte)EPARAMETER_EDIT.REQ_CODE_METH)
					{
						_viewModel.EcuModeRequestFlag = (byte)EPARAMETER_EDIT.REQ_CODE_METH;
						// The requested value is the switch's new state: 1 for on, 0 for off.
						_viewModel.EcuModeRequestValue = (byte)(btnWmi_1.IsToggled ? 1 : 0);
						_viewModel.EcuModeTryCount = 0;
						// This clears any pending data update, so the next timer tick does not
						// overwrite the switch the user just changed.
						_viewModel.bUpdateBtData = false;	
					}		
				}
			}
			else if (sender == btnSend)
			{
				if (_viewModel != null)
				{
					if (_viewModel.EcuModeRequestCode != (byte)EPARAMETER_EDIT.REQ_CODE_METH)
					{
						// The on-screen values are copied into the view model before the update
						// request is flagged.
						writeProperties();
						_viewModel.EcuModeRequestFlag = (byte)EPARAMETER_EDIT.REQ_CODE_UPDATE_ENGINE; // 6
						_viewModel.EcuModeTryCount = 0;
					}
				}
			}
			else if (sender == btnRead)
			{
				if (_viewModel != null)
				{
					if (_viewModel.EcuModeRequestCode != (byte)EPARAMETER_EDIT.REQ_CODE_METH)
					{
						// Unlike the send branch, this does not call writeProperties first, so
						// unsaved edits on screen are not copied into the view model.
						_viewModel.EcuModeRequestFlag = (byte)EPARAMETER_EDIT.REQ_CODE_UPDATE_METH; // 22
						_viewModel.EcuModeTryCount = 0;	
					}
				}
			}
		}
    }
}
