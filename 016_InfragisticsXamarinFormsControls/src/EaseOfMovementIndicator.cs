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
	/// Represents an indicator that enables the user to create a custom Ease Of Movement (EMV) indicator for a <see cref="FinancialChart" />.
	/// </summary>
	public  class EaseOfMovementIndicator : StrategyBasedIndicator
	{
		
		/// <summary>
		/// With no settings of its own, this class only needs the static constructor to make sure
		/// renderer registration happens before use.
		/// </summary>
		static  EaseOfMovementIndicator( )
		{	
DataChartXfRendererExternalObjectRegistration.Init();
		}

		
	}
}
