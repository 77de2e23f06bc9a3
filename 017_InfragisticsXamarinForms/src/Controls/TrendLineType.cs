using System.Linq;

namespace Infragistics.XamarinForms.Controls
{
	/// <summary>
	/// The type of trend lines available in the <see cref="XamLinearGraph"/> control.
	/// </summary>
	public enum TrendLineType
	{
		/// <summary>
		/// Default value. No trend lines are plotted.
		/// </summary>
		None,

		/// <summary>
		/// A linear regression fit line is calculated from the data.
		/// This is appropriate for data that has a constant mean and standard deviation.
		/// </summary>
		LinearFit,

		/// <summary>
		/// A quadratic regression fit line is calculated from the data.
		/// This is appropriate for data that appears to possess a parabolic pattern.
		/// </summary>
		QuadraticFit,

		/// <summary>
		/// A cubic regression fit line is calculated from the data.
		/// This is appropriate for data that contains two extreme points. 
		/// </summary>
		CubicFit,

		/// <summary>
		/// A quartic regression fit line is calculated from the data.
		/// This is appropriate for data that contains two extreme points and one zero in the first derivative. 
		/// </summary>
		QuarticFit,

		/// <summary>
		/// A quintic regression fit line is calculated from the data.
		/// This is appropriate for data that contains two extreme points and two zeros in the first derivative.
		/// </summary>
		QuinticFit,

		/// <summary>
		/// A logarithmic fit line is calculated from the data.
		/// This is appropriate for data that increases rapidly at first and then levels off.
		/// </summary>
		LogarithmicFit,

		/// <summary>
		/// An exponential fit line is calculated from the data.
		/// This is appropriate for data where growth or decay accelerates at a constant ratio.
		/// </summary>
		ExponentialFit,

		/// <summary>
		/// A power law fit line is calculated from the data.
		/// This is appropriate for data that is not linear, but does have a noticeable growth over time. 
		/// It is similar to Exponential Fit but with more weight placed on recent data.
		/// </summary>
		PowerLawFit,

		/// <summary>
		/// The moving average type is the unweighted mean of the previous n data points.
		/// This is appropriate for minimizing random error.
		/// </summary>
		SimpleAverage,

		/// <summary>
		/// Exponential averaging gives recent data a greater weight.
		/// </summary>
		ExponentialAverage,

		/// <summary>
		/// Modified averaging is the weighted averaging with a user-specified integer.
		/// </summary>
		ModifiedAverage,

		/// <summary>
		/// The cumulative average type is the unweighted mean of all previous data.
		/// </summary>
		CumulativeAverage,

		/// <summary>
		/// The weighted average aggregates data points linearly giving
		/// increased weights to more recent data and decreased weights to older data.
		/// </summary>
		WeightedAverage
	}
}
