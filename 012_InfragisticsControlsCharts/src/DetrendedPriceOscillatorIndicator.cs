/*
 * Exposes a detrended price oscillator indicator as a public series type whose state lives in an
 * implementation object held by the StrategyBasedIndicator base. The public constructor creates a
 * matching implementation, so the Implementation getter's downcast of the base field holds for
 * instances made here. Period reads and writes go straight to the implementation, and
 * OnImplementation_PropertyChanged passes that object's change notifications on.
 */
namespace Infragistics.Controls.Charts
{
	using global::System.Text;
	using global::Android.Content;
	using global::Android.Views;
	using global::Android.Widget;
	using global::Android.Graphics;
	using global::Android.Util;
	using global::Infragistics.Core;
	using global::Infragistics.Portable.Runtime;
	using Infragistics.Controls.Charts.Implementation;
	using Infragistics.Controls.Charts;
	using System.Windows;
	using Infragistics.Core.Framework;
	using Infragistics.Core.Charts;
	using Infragistics.Portable.Components.UI.Framework;
	using Infragistics.Portable.Components.UI;
	using Infragistics.Core.Layouts;
	using Infragistics.Core.Media;
	using Infragistics.Portable.Controls;
	using Infragistics.Controls.Charts;
	
	
	
	
	
	
	
	
	public class DetrendedPriceOscillatorIndicator : global::Infragistics.Controls.Charts.StrategyBasedIndicator
	{
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DetrendedPriceOscillatorIndicator"/> class.
		/// </summary>
		public DetrendedPriceOscillatorIndicator()
			: this(new Infragistics.Controls.Charts.Implementation.DetrendedPriceOscillatorIndicator())
		{
		}
		
		
		
		internal DetrendedPriceOscillatorIndicator(Infragistics.Controls.Charts.Implementation.DetrendedPriceOscillatorIndicator impl)
			: base(impl)
		{
		}
		
		internal Infragistics.Controls.Charts.Implementation.DetrendedPriceOscillatorIndicator Implementation
		{
			get
			{
				// If the base field holds a different implementation type, this cast throws
				// InvalidCastException.
				return (Infragistics.Controls.Charts.Implementation.DetrendedPriceOscillatorIndicator)this._implementation;
			}
		}
		
		/// <summary>
		/// Gets or sets the number of bars in a cycle.
		/// </summary>

		
		public int Period
		{
			get
			{
				return this.Implementation.Period;
			}

			set
			{
				this.Implementation.Period = value;
			}
		}
		
		/// <summary>
		/// The base handles its own property names first, then Period is re-raised under the same
		/// name; any other name is left to the base.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			
			switch (propertyName)
			{
				case "Period":
				
				this.OnPropertyChanged(propertyName);
				break;
			}
		}
	}
}
