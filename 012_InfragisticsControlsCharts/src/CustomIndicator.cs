using Infragistics.Controls.Charts;
using Infragistics.Core;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a <see cref="StrategyBasedIndicator"/> that is built by a user who registers a custom algorithm on the <see cref="CustomIndicator.Indicator"/> event. 
	/// </summary>
	public class CustomIndicator : StrategyBasedIndicator
	{
		/// <summary>
        /// Initializes a new instance of the <see cref="CustomIndicator"/> class.
		/// </summary>
		public CustomIndicator()
            : this(new Infragistics.Controls.Charts.Implementation.CustomIndicator())
		{
		}

        /// <summary>
        /// Takes an engine indicator; the public constructor always creates a fresh one.
        /// </summary>
        internal CustomIndicator(Infragistics.Controls.Charts.Implementation.CustomIndicator impl)
            : base (impl)
        {
        }
        internal Infragistics.Controls.Charts.Implementation.CustomIndicator Implementation
        {
            get
            {
                // Valid only while _implementation holds an engine CustomIndicator, as the
                // constructors guarantee.
                return (Infragistics.Controls.Charts.Implementation.CustomIndicator)base._implementation;
            }
        }

		/// <summary>
		/// No indicator-specific properties exist, so every notice is left to the base.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
        }
        #region BasedOnColumns 
		private FinancialEventHandler _basedOnColumns;
		private void OnBasedOnColumns(object sender, Implementation.FinancialEventArgs e)
		{
            // Engine arguments are mapped to the public type so handlers only see public objects.
            OnBasedOnColumns((Infragistics.Controls.Charts.FinancialEventArgs)WidgetUtilities.ToExternalObject(e));
		}
		/// <summary>
		/// Raises the <see cref="BasedOnColumns"/> event.
		/// </summary>
		/// <param name="e">The <see cref="FinancialEventArgs"/> instance that provides the event data.</param>
 		protected virtual void OnBasedOnColumns(FinancialEventArgs e)
		{
			// Copied to a local so a handler removed on another thread between the check and the
			// call cannot cause a null call.
			var handler = this._basedOnColumns;
			if (handler != null)
				handler(this, e);
		}
		/// <summary>
		/// Event fired when the stock exchange data is written to display the calculated results of the custom indicator.
		/// </summary>
		public event Infragistics.Controls.Charts.FinancialEventHandler BasedOnColumns
		{
			add
			{
				// The engine subscription is made once, on the first public handler; later
				// handlers join the local delegate only.
				var eventBefore = this._basedOnColumns;
				this._basedOnColumns += value;
				if (this._basedOnColumns != null && eventBefore == null)
					this.Implementation.BasedOnColumns += new Implementation.FinancialEventHandler(this.OnBasedOnColumns);
				// Reported on every add, including ones that don't change the engine subscription.
				this.Implementation.OnEventChanged("BasedOnColumns");
			}
			remove
			{
				var eventBefore = this._basedOnColumns;
				this._basedOnColumns -= value;
				// Unhooks from the engine only when the last public handler leaves; removing a
				// handler never added leaves the delegate unchanged and nothing happens.
				if (this._basedOnColumns == null && eventBefore != null)
					this.Implementation.BasedOnColumns -= new Implementation.FinancialEventHandler(this.OnBasedOnColumns);
				this.Implementation.OnEventChanged("BasedOnColumns");
			}
		}




		#endregion
		#region Indicator 
		private FinancialEventHandler _indicator;
		private void OnIndicator(object sender, Implementation.FinancialEventArgs e)
		{
            OnIndicator((Infragistics.Controls.Charts.FinancialEventArgs)WidgetUtilities.ToExternalObject(e));
		}
		/// <summary>
		/// Raises the <see cref="Indicator"/> event.
		/// </summary>
		/// <param name="e">The <see cref="FinancialEventArgs"/> instance that provides the event data.</param>
 		protected virtual void OnIndicator(FinancialEventArgs e)
		{
			// Same local copy as OnBasedOnColumns, for the same reason.
			var handler = this._indicator;
			if (handler != null)
				handler(this, e);
		}
		/// <summary>
		/// Event fired when the StockDataSource's Price data is loaded and is ready to populate the custom Indicator's object.
		/// </summary>
		public event Infragistics.Controls.Charts.FinancialEventHandler Indicator
		{
			add
			{
				// Subscribes to the engine on the first handler only, so the engine fires this
				// wrapper once no matter how many handlers are attached.
				var eventBefore = this._indicator;
				this._indicator += value;
				if (this._indicator != null && eventBefore == null)
					this.Implementation.Indicator += new Implementation.FinancialEventHandler(this.OnIndicator);
				// The engine hears of every change, even one that doesn't alter its own
				// subscription.
				this.Implementation.OnEventChanged("Indicator");
			}
			remove
			{
				var eventBefore = this._indicator;
				this._indicator -= value;
				// Unhooks only when the delegate goes from non-null to null.
				if (this._indicator == null && eventBefore != null)
					this.Implementation.Indicator -= new Implementation.FinancialEventHandler(this.OnIndicator);
				this.Implementation.OnEventChanged("Indicator");
			}
		}




		#endregion
	}
}
