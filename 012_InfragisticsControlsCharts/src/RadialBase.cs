using System;
using System.Text;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents the base class for Radial Series.
	/// </summary>
	public abstract class RadialBase : MarkerSeries
	{
		/// <summary>
		/// Internal only, so radial series are created through a derived wrapper that supplies its
		/// matching engine object.
		/// </summary>
		internal RadialBase(Implementation.RadialBase impl)
			: base(impl)
		{
		}

		/// <summary>
		/// Retrieves or sets a reference to the angle axis for this radial series.
		/// </summary>
		[JsonAPITreatAsRef()]
		public Infragistics.Controls.Charts.CategoryAngleAxis AngleAxis 
		{ 
			get
			{
				// Hands back the public wrapper that matches the engine axis, so callers never see
				// engine types.
				return (Infragistics.Controls.Charts.CategoryAngleAxis)WidgetUtilities.ToExternalObject( this.Implementation.AngleAxis );
			}
			set
			{
				// Passes the engine object behind the given wrapper, so the axis must be a wrapper
				// type known to WidgetUtilities.
				this.Implementation.AngleAxis = (Infragistics.Controls.Charts.Implementation.CategoryAngleAxis)WidgetUtilities.FromExternalObject( value );
			}
		}

		internal Implementation.RadialBase Implementation
		{
			get
			{
				return (Implementation.RadialBase)this._implementation;
			}
		}

		/// <summary>
		/// Retrieves or sets a reference to the radius axis for this radial series.
		/// </summary>
		[JsonAPITreatAsRef()]
		public Infragistics.Controls.Charts.NumericRadiusAxis ValueAxis 
		{ 
			get
			{
				return (Infragistics.Controls.Charts.NumericRadiusAxis)WidgetUtilities.ToExternalObject( this.Implementation.ValueAxis );
			}
			set
			{
				this.Implementation.ValueAxis = (Infragistics.Controls.Charts.Implementation.NumericRadiusAxis)WidgetUtilities.FromExternalObject( value );
			}
		}

		/// <summary>
		/// Returns the angle associated with a Point value in world coordinates.
		/// </summary>
		public double GetAngleFromWorld(Infragistics.Core.Point world)
		{
			// The world point is converted to the engine's point type before the call; the result
			// is in the engine's angle units.
			return this.Implementation.GetAngleFromWorld(Infragistics.Core.APIConverter.Convert(world));
		}

		/// <summary>
		/// Gets the __width__ of an item category in this series’ angle axis.
		/// </summary>
		/// <returns>The category width.</returns>
		public double GetCategoryWidth()
		{
			return this.Implementation.GetCategoryWidth();
		}

		/// <summary>
		/// Converts a Point position in world coordinates to its exact item index.
		/// </summary>
		public double GetExactItemIndex(Infragistics.Core.Point world)
		{
			// The result is fractional; a point between two categories gives a value between their
			// indices.
			return this.Implementation.GetExactItemIndex(Infragistics.Core.APIConverter.Convert(world));
		}

		/// <summary>
		/// Gets the offset value that can be used to ensure that a chart property begins at a minimum angle. This value can be compared against to values returned from GetAngleFromWorld(Point).
		/// </summary>
		public double GetOffsetValue()
		{
			// Compare this with GetAngleFromWorld results to measure angles from the axis start.
			return this.Implementation.GetOffsetValue();
		}

		/// <summary>
		/// Implementation_PropertyChanged
		/// </summary>
		/// <param name="propertyName">propertyName</param>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			// Both axis names are raised here; other names are left to the base call above.
			if (propertyName == "AngleAxis" || propertyName == "ValueAxis")
				OnPropertyChanged(propertyName);
		}
	}
}
