using Infragistics.XamarinForms.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Class that represents the fragment for series that display data as a line.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	public class LineFragment : 
		global::Infragistics.XamarinForms.Controls.Charts.FragmentBase
	{
		static LineFragment ()
		{
			// Registration runs before the first fragment; the constructor is internal, so only
			// this assembly creates instances.
			global::Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
		}
		
		/// <summary>Initializes a new instance of the <see cref="LineFragment" /> class.</summary>
		internal LineFragment()
		{
		}
	}

}
