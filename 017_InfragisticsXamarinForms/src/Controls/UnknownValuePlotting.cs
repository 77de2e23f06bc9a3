using System.Linq;

namespace Infragistics.XamarinForms.Controls
{
	/// <summary>
	/// Specifies how to handle unknown values.
	/// </summary>
	public enum UnknownValuePlotting
	{
		/// <summary>
		/// Unknown values are interpolated from the nearest known values. If only one known value is found,
		/// this enum basically does the same as <see cref="UnknownValuePlotting.DontPlot"/>.
		/// </summary>
		LinearInterpolate,
		/// <summary>
		/// No value is calculated for unknown values. The absence of a known value is thus preserved, nulls
		/// can be interpolated on screen and motions over these parts are also null. This is the default.
		/// </summary>
		DontPlot
	}
}
