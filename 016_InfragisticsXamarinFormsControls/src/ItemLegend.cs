using Infragistics.XamarinForms.Controls.Charts;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Class that is used to display the items of a series in a legend.
	/// </summary>
	[global::Xamarin.Forms.RenderWith( typeof( Infragistics.XamarinForms.Controls.Charts.ItemLegendRenderer ))]
	public class ItemLegend : 
		global::Infragistics.XamarinForms.Controls.Charts.LegendBase
	{
		static ItemLegend ()
		{
			// Registration must precede the renderer lookup for this legend.
			global::Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
		}
		
		/// <summary>Initializes a new instance of the <see cref="ItemLegend" /> class.</summary>
		public ItemLegend()
		{
		}
	}

}
