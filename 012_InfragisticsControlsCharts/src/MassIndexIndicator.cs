using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using Infragistics.Core;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A technical indicator that, when used with open high low close data, algorithmically predicts a trend reversal based on the width of the high-to-low range.
	/// </summary>
	public class MassIndexIndicator : Infragistics.Controls.Charts.StrategyBasedIndicator
	{
		#region Constructor

		/// <summary>
		/// Each indicator made this way gets its own new engine indicator.
		/// </summary>
		public MassIndexIndicator ()
			: this(new Infragistics.Controls.Charts.Implementation.MassIndexIndicator())
		{
		}

		internal MassIndexIndicator (Infragistics.Controls.Charts.Implementation.MassIndexIndicator impl)
			: base(impl)
		{		
		}
		#endregion //Constructor

		#region Properties


		#region Implementation

		internal new Infragistics.Controls.Charts.Implementation.MassIndexIndicator Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.MassIndexIndicator)this._implementation;
			}
		}
		#endregion //Implementation

		#endregion // Properties
		/// <summary>
		/// No settings of its own, so nothing is added to the base notifications.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		 {
			base.OnImplementation_PropertyChanged(propertyName);
		}
	}
}
