/*
 * Public wrapper for a weighted-close indicator. Its base is ItemwiseStrategyBasedIndicator rather
 * than StrategyBasedIndicator, and it exposes no settings, so all work is delegated to the
 * implementation created in the constructor.
 */
using Infragistics.Calculations;
using Infragistics.Optimizations;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	public class WeightedCloseIndicator : ItemwiseStrategyBasedIndicator
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the WeightedCloseIndicator class.
		/// </summary>
		public WeightedCloseIndicator()
			: this(new Infragistics.Controls.Charts.Implementation.WeightedCloseIndicator())
		{
		}

		internal WeightedCloseIndicator(Infragistics.Controls.Charts.Implementation.WeightedCloseIndicator impl)
			: base(impl)
		{
		}

		#endregion 

		#region Properties

		internal Infragistics.Controls.Charts.Implementation.WeightedCloseIndicator Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.WeightedCloseIndicator)_implementation;
			}
		}

		#endregion 

		#region Methods

		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			// With no properties of its own, the override only forwards change names to the base.
			base.OnImplementation_PropertyChanged(propertyName);
		}

		#endregion
	}
}
