using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Infragistics.Core;
using Infragistics.Portable.Themes;
using Infragistics.Portable.Presentation;
using Infragistics.Portable.Presentation.ControlTemplates;
using Infragistics.Portable.Utilities;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents an indicator that enables the user to create a custom Stochastic Oscillator (STO) indicator for a <see cref="FinancialChart" />.
	/// </summary>
	public  class FastStochasticOscillatorIndicator : StrategyBasedIndicator
	{
		/// <summary>
		/// The Period default is 14. The callback never rejects a value, so zero or negative
		/// periods are passed through unchanged.
		/// </summary>
		public static readonly  BindableProperty PeriodProperty = BindableProperty.Create("Period", typeof(int), typeof(FastStochasticOscillatorIndicator), (int)14, BindingMode.TwoWay, (o,v) => { ((FastStochasticOscillatorIndicator)o).MarkHasValue("Period"); return true; }   );
		/// <summary>
		/// Renderer registration is forced before the first instance is created.
		/// </summary>
		static  FastStochasticOscillatorIndicator( )
		{	
DataChartXfRendererExternalObjectRegistration.Init();
		}

		
		
		/// <summary>
		/// <para>Gets or sets the value to use as the number of periods.</para>
		/// </summary>
		public  int Period
		{
			get
			{
				return (int)GetValue(PeriodProperty);
			}
			set
			{
				SetValue(PeriodProperty, value);
			}
		}
	}
}
