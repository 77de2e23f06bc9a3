using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a RangeAreaSeries object.
	/// </summary>
	public sealed class RangeAreaSeries : HorizontalRangeCategorySeries
	{
		/// <summary>
		/// Initializes a new instance of the RangeAreaSeries class.
		/// </summary>
		public RangeAreaSeries()
			: this(new Implementation.RangeAreaSeries())
		{
		}

		/// <summary>
		/// Binds this wrapper to its engine object; the public constructor passes a new one.
		/// </summary>
		internal RangeAreaSeries(Implementation.RangeAreaSeries impl)
			: base(impl)
		{
		}

		internal Implementation.RangeAreaSeries Implementation
		{
			get
			{
				// Holds only because the constructors always pass an
				// Implementation.RangeAreaSeries.
				return (Implementation.RangeAreaSeries)this._implementation;
			}
		}

		/// <summary>
		/// Implementation_PropertyChanged
		/// </summary>
		/// <param name="propertyName">propertyName</param>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			// Adds no public property, so every change is handled by the base chain.
			base.OnImplementation_PropertyChanged(propertyName);
		}
	}
}
