using Xamarin.Forms;


namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Computes results based off of the ultimate oscillator principle.
	/// </summary>
	/// <remarks>For more info see: https://help.yahoo.com/kb/sports-answers/ultimate-oscillator-article-sln2286.html</remarks>
	public partial class UltimateOscillatorIndicator : StrategyBasedIndicator
	{
		/// <summary>
		/// Runs the renderer registration before this indicator is first used.
		/// </summary>
		static UltimateOscillatorIndicator( )
		{DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
