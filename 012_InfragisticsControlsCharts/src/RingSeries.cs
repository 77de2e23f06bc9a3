using Infragistics.Controls.Charts;
using Xview = Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;
using Infragistics.Controls;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a chart series that arranges chart data into radial asymmetric patterns where the values of the bars are encoded by their radii coordinates.
	/// </summary>
	public class RingSeries : RingSeriesBase
	{
		/// <summary>
		/// Initializes a new instance of the RingSeries class.
		/// </summary>
		public RingSeries()
			: this(new Implementation.RingSeries())
		{
		}

		/// <summary>
		/// Binds this wrapper to its engine object; the public constructor passes a new one.
		/// </summary>
		internal RingSeries(Implementation.RingSeries impl)
			: base(impl)
		{
		}

		internal Implementation.RingSeries Implementation
		{
			get
			{
				// Holds only because the constructors always pass an Implementation.RingSeries.
				return (Implementation.RingSeries)this._implementation;
			}
		}

		/// <summary>
		/// Implementation_PropertyChanged
		/// </summary>
		/// <param name="propertyName">propertyName</param>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			// Adds no public property, so every change is handled by RingSeriesBase.
			base.OnImplementation_PropertyChanged(propertyName);
		}
	}
}
