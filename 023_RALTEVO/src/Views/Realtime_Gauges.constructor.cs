/*
 * Builds the realtime gauges page: its constructor only loads the XAML-declared layout, with no
 * data binding or event wiring here.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Prism.Events;

using RALTEVO.ViewModels;
using RALTEVO.Services;
using Syncfusion.XForms.Buttons;

namespace RALTEVO.Views
{
	/// <summary>
	/// 1 : 실시간 계기반 화면           (Realtime_Gauges)
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Realtime_Gauges : ContentPage
	{
		public Realtime_Gauges()
		{
			// Loads the compiled XAML and creates its named elements, so those elements are still
			// null before this call.
			InitializeComponent();
		}
	}
}
