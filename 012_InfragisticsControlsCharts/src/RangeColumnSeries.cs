using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a RangeColumnSeries object.
	/// </summary>
	public sealed class RangeColumnSeries : HorizontalRangeCategorySeries
	{
		/// <summary>
		/// Initializes a new instance of the RangeColumnSeries class.
		/// </summary>
		public RangeColumnSeries()
			: this(new Implementation.RangeColumnSeries())
		{
		}

		/// <summary>
		/// Binds this wrapper to its engine object; the public constructor passes a new one.
		/// </summary>
		internal RangeColumnSeries(Implementation.RangeColumnSeries impl)
			: base(impl)
		{
		}

		internal Implementation.RangeColumnSeries Implementation
		{
			get
			{
				// Holds only because the constructors always pass an
				// Implementation.RangeColumnSeries.
				return (Implementation.RangeColumnSeries)this._implementation;
			}
		}

		/// <summary>
		/// Retrieves or sets the x radius.
		/// </summary>
		public double RadiusX 
		{ 
			get
			{
				return this.Implementation.RadiusX;
			}
			set
			{
				// Stored on the engine as given; this wrapper applies no range check.
				this.Implementation.RadiusX = value;
			}
		}

		/// <summary>
		/// Retrieves or sets the y radius.
		/// </summary>
		public double RadiusY 
		{ 
			get
			{
				return this.Implementation.RadiusY;
			}
			set
			{
				this.Implementation.RadiusY = value;
			}
		}

		/// <summary>
		/// Implementation_PropertyChanged
		/// </summary>
		/// <param name="propertyName">propertyName</param>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			// Both radius names must be listed; leaving one out would stop its change
			// notifications.
			if (propertyName == "RadiusX" || propertyName == "RadiusY")
				OnPropertyChanged(propertyName);
		}
	}
}
