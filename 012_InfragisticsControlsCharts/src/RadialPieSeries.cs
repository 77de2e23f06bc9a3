using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;
using System.Dynamic;
using Infragistics.Controls;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a RadialPieSeries object.
	/// </summary>
	public sealed class RadialPieSeries : AnchoredRadialSeries
	{
		/// <summary>
		/// Initializes a new instance of the RadialPieSeries class.
		/// </summary>
		public RadialPieSeries()
			: this(new Implementation.RadialPieSeries())
		{
		}

		/// <summary>
		/// Binds this wrapper to its engine object; the public constructor passes a new one.
		/// </summary>
		internal RadialPieSeries(Implementation.RadialPieSeries impl)
			: base(impl)
		{
		}

		internal Implementation.RadialPieSeries Implementation
		{
			get
			{
				// Holds only because the constructors always pass an
				// Implementation.RadialPieSeries.
				return (Implementation.RadialPieSeries)this._implementation;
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
