using Infragistics.Internal;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Component;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Provides the Overlay base class for FinancialChart.
	/// </summary>
	public abstract partial class FinancialOverlay : Infragistics.Controls.Charts.FinancialSeries
	{


		#region Internal Constructors

		/// <summary>
		/// Subclasses supply their own engine overlay; this class cannot be constructed directly.
		/// </summary>
		internal FinancialOverlay(Infragistics.Controls.Charts.Implementation.FinancialOverlay impl)
			: base(impl)
		{
		}

		#endregion

		#region Properties
		
		/// <summary>
		/// Sets or gets the number of items to ignore when creating the financial overlay
		/// </summary>
		public int IgnoreFirst { 
			get
			{
				return this.Implementation.IgnoreFirst;
			}
			set
			{
				this.Implementation.IgnoreFirst = value;
			}
		}

		/// <summary>
		/// Hides the base Implementation with the overlay type; valid because construction only
		/// accepts an engine FinancialOverlay.
		/// </summary>
		internal new Infragistics.Controls.Charts.Implementation.FinancialOverlay Implementation {
			get{ return (Infragistics.Controls.Charts.Implementation.FinancialOverlay)this._implementation; }
		}
		#endregion

		/// <summary>
		/// Only IgnoreFirst is raised again here; other names are left to the base classes.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);

			switch (propertyName)
			{
				case "IgnoreFirst":

					this.OnPropertyChanged(propertyName);

					break;
			}
		}
	}

} // namespace Infragistics.Controls.Charts
