using Infragistics.Controls.Charts;
using Infragistics.Portable.Graphics;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a static display fragment in an <see cref="DataChart" />.
	/// </summary>
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	public class AreaFragment
		: FragmentBase
	{
		/// <summary>
		/// Internal, so code outside this assembly cannot create instances.
		/// </summary>
		internal AreaFragment()
		{
		}

		/// <summary>
		/// Registers rendering support the first time this type is touched, as the other chart
		/// types do.
		/// </summary>
		static AreaFragment()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
