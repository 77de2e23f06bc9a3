using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Base class for XamarinForms line Polar series.
    /// </summary>
    public abstract class PolarLineSeriesBase : PolarBase
    {
	public PolarLineSeriesBase(
		) 
		: base()
	{
	}

	/// <summary>
	/// Runs once, no later than the construction of the first derived series instance.
	/// </summary>
	static PolarLineSeriesBase()
	{
		DataChartXfRendererExternalObjectRegistration.Init();
	}
    }
}
