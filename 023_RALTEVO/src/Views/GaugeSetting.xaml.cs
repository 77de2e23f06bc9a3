/*
 * Edits the gauge theme and color: when the page appears, the pickers are filled from the
 * BluetoothDataViewModel in the binding context, and when it disappears, any change is written
 * back, persisted to application properties and flagged with m_bRefreshTheme. m_pageVisible and
 * RequestScreenVisible are set on appearing and cleared on disappearing.
 */
using RALTEVO.ViewModel;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RALTEVO.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class GaugeSetting : ContentPage
	{
		#region Member variables
		bool m_pageVisible = false;
		#endregion

		#region constructor of class
		public GaugeSetting ()
		{
			InitializeComponent();
		}

		void readProperties()
		{
			// BindingContext must be a BluetoothDataViewModel, since the cast result is used
			// without a null check.
			BluetoothDataViewModel viewModel = BindingContext as BluetoothDataViewModel;
			picGaugeTheme.SelectedIndex = viewModel.m_nGaugeTheme;
			picGaugeColor.SelectedIndex = viewModel.m_nGaugeColor;
		}

		void writeProperties()
		{
			BluetoothDataViewModel viewModel = BindingContext as BluetoothDataViewModel;
			// Nothing is saved or flagged unless at least one picker index differs from the view
			// model.
			if (viewModel.m_nGaugeTheme != picGaugeTheme.SelectedIndex || viewModel.m_nGaugeColor != picGaugeColor.SelectedIndex)
			{
				viewModel.m_nGaugeTheme = picGaugeTheme.SelectedIndex;
				viewModel.m_nGaugeColor = picGaugeColor.SelectedIndex;
				Application.Current.Properties["GaugeTheme"] = viewModel.m_nGaugeTheme.ToString();
				Application.Current.Properties["GaugeColor"] = viewModel.m_nGaugeColor.ToString();
				// BoostMaxValue is rewritten from the view model alongside the gauge settings,
				// though this page does not change it.
				Application.Current.Properties["BoostMaxValue"] = viewModel.m_nBoostMaxValue.ToString();
				Application.Current.SavePropertiesAsync();

				viewModel.m_bRefreshTheme = true;
			}
		}

		private bool runTimer()
		{
			// Returns true only while the page is visible and false once it has disappeared.
			if (m_pageVisible)
			{
				string Title = "";
				BluetoothDataViewModel viewModel = BindingContext as BluetoothDataViewModel;
				// When the first entry's value, truncated to int, is 255, the number is left out
				// of the title.
				if ((int)viewModel.m_BtDataList[0].m_fValue != 255)
				{
					Title = "  " + AppResources.EcuControlMode + " - #" + ((int)viewModel.m_BtDataList[0].m_fValue);
				}
				else
				{
					Title = "  " + AppResources.EcuControlMode;
				}
				return true;
			}
			return false;
		}
		#endregion

		#region page event handlers
		protected override void OnAppearing()
		{
			BluetoothDataViewModel viewModel = BindingContext as BluetoothDataViewModel;
			base.OnAppearing();
			// The pickers are filled from the view model before the page is marked visible.
			readProperties();
			m_pageVisible = true;
			viewModel.RequestScreenVisible = true;
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			BluetoothDataViewModel viewModel = BindingContext as BluetoothDataViewModel;
			// Picker changes reach the view model only here, when the page disappears.
			writeProperties();
			viewModel.RequestScreenVisible = false;
			m_pageVisible = false;
		}
		#endregion

		#region user event handlers
		public void Control_event(Object obj, ItemTappedEventArgs args)
		{
		}
		#endregion
	}
}
