using Infragistics.XamarinForms.Controls.Charts;
using System.Runtime.CompilerServices;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// A simple legend that aggregates almost the entire content of a chart.
	/// </summary>
	[global::Xamarin.Forms.RenderWith( typeof( Infragistics.XamarinForms.Controls.Charts.LegendRenderer ))]
	public sealed class Legend : 
		global::Infragistics.XamarinForms.Controls.Charts.LegendBase
	{
		static Legend ()
		{
			// Registration must precede the renderer lookup.
			global::Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
		}
		
		/// <summary>Initializes a new instance of the <see cref="Legend" /> class.</summary>
		public Legend()
		{
		}
	}

}
