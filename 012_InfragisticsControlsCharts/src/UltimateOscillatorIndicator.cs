/*
 * Thin public wrapper over the implementation ultimate oscillator. The public constructor builds a
 * new implementation and hands it to the internal one, which passes it on to
 * StrategyBasedIndicator.
 */
using Infragistics.Calculations;
using Infragistics.Optimizations;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	public class UltimateOscillatorIndicator : StrategyBasedIndicator
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the UltimateOscillatorIndicator class.
		/// </summary>
		public UltimateOscillatorIndicator()
			: this(new Infragistics.Controls.Charts.Implementation.UltimateOscillatorIndicator())
		{
		}

		internal UltimateOscillatorIndicator(Infragistics.Controls.Charts.Implementation.UltimateOscillatorIndicator impl)
			: base(impl)
		{
		}

		#endregion 

		#region Properties

		internal Infragistics.Controls.Charts.Implementation.UltimateOscillatorIndicator Implementation
		{
			get
			{
				// The cast assumes the stored implementation is this indicator's type, which holds
				// when it came through one of these constructors.
				return (Infragistics.Controls.Charts.Implementation.UltimateOscillatorIndicator)_implementation;
			}
		}

		#endregion 

		#region Methods

	/// <summary>
	/// Called when [implementation_ property changed].
	/// </summary>
	/// <param name="propertyName">Name of the property.</param>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			// Every property name is left to the base class; nothing is re-raised here.
			base.OnImplementation_PropertyChanged(propertyName);
		}
		#endregion 
	}
}
