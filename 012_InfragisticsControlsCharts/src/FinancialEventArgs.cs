namespace Infragistics.Controls.Charts
{
	using System;
	using System.ComponentModel;
	using global::System.Text;
	using System.Collections.Generic;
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
	
	
	
	
	
	
	
	
	/// <summary>
	/// Event data for financial calculations, hidden from editor browsing. The public constructor
	/// builds a new implementation from the four values, and the internal one wraps an existing
	/// implementation.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class FinancialEventArgs : global::System.EventArgs, Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		
		internal readonly Infragistics.Controls.Charts.Implementation.FinancialEventArgs _implementation;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="FinancialEventArgs"/> class.
		/// </summary>
		public FinancialEventArgs(int position, int count, Infragistics.Core.Charts.FinancialCalculationDataSource dataSource, Infragistics.Core.Charts.FinancialCalculationSupportingCalculations supportingCalculations)
			: this(new Infragistics.Controls.Charts.Implementation.FinancialEventArgs(position, count, dataSource, supportingCalculations))
		{
		}
		
		
		internal FinancialEventArgs(Infragistics.Controls.Charts.Implementation.FinancialEventArgs impl)
			: base()
		{
			this._implementation = impl;
            // Links the implementation back to this wrapper, so each of the pair refers to the
            // other.
            _implementation.ExternalObject = this;
			
		}
		
		static FinancialEventArgs()
		{
			// Runs the shared registration once for this type, before the first instance or static
			// member is used.
			DataChartExternalObjectRegistration.Init();
		}
		
		
		#region BasedOn
		
		/// <summary>
		/// Gets or sets the ordered set of field name to be used by the indicator.
		/// </summary>

		
		public System.Collections.Generic.IList<string> BasedOn
		{
			get
			{
				// Get and set go straight to the implementation list with no wrapper conversion,
				// unlike the series and brush properties elsewhere.
				return this.Implementation.BasedOn;
			}

			set
			{
				this.Implementation.BasedOn = value;
			}
		}
		#endregion // BasedOn
		
		#region Count
		
		/// <summary>
		/// Gets the count.
		/// </summary>

		
		public int Count
		{
			get
			{
				// Count, Position and DataSource are read-only here and fixed by the values the
				// object was built with.
				return this.Implementation.Count;
			}
		}
		#endregion // Count
		
		#region DataSource
		
		/// <summary>
		/// Gets a reference to the data source containing the items that the calculations will be applied against.
		/// </summary>

		
		public Infragistics.Core.Charts.FinancialCalculationDataSource DataSource
		{
			get
			{
				return this.Implementation.DataSource;
			}
		}
		#endregion // DataSource
		internal Infragistics.Controls.Charts.Implementation.FinancialEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		object global::Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
		
		#region Position
		
		/// <summary>
		/// Gets the position.
		/// </summary>

		
		public int Position
		{
			get
			{
				return this.Implementation.Position;
			}
		}
		#endregion // Position
		
		#region SupportingCalculations
		
		/// <summary>
		/// Gets a collection of supporting calculations that can be indexed using a field name or ID that will be available to the indicator or strategy raising the event. The returned collection can be retained by the caller for the lifetime of the callback if necessary.
		/// </summary>

		
		public Infragistics.Core.Charts.FinancialCalculationSupportingCalculations SupportingCalculations
		{
			get
			{
				// Returned as the implementation's object directly, with no wrapper conversion.
				return this.Implementation.SupportingCalculations;
			}
		}
		#endregion // SupportingCalculations
	}
}
