using Infragistics.Controls.Charts;
using Xview = Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a PriceVolumeTrendIndicator object.
	/// </summary>
	public class PriceVolumeTrendIndicator : StrategyBasedIndicator
	{

		/// <summary>
		/// Initializes a new instance of the PriceVolumeTrendIndicator class.
		/// </summary>
		public PriceVolumeTrendIndicator()
			: this(new Implementation.PriceVolumeTrendIndicator())
		{
		}

		/// <summary>
		/// Binds this wrapper to its engine object; the public constructor passes a fresh one.
		/// </summary>
		internal PriceVolumeTrendIndicator(Implementation.PriceVolumeTrendIndicator impl)
			: base(impl)
		{
		}

		internal Implementation.PriceVolumeTrendIndicator Implementation
		{
			get
			{
				// Valid only because the constructors always pass an
				// Implementation.PriceVolumeTrendIndicator to the base.
				return (Implementation.PriceVolumeTrendIndicator)this._implementation;
			}
		}

		/// <summary>
		/// Implementation_PropertyChanged
		/// </summary>
		/// <param name="propertyName">propertyName</param>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			// Adds no public property, so every engine change is handled by the base only.
			base.OnImplementation_PropertyChanged(propertyName);
		}
	}
}
