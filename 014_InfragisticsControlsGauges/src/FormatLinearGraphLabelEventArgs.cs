using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Gauges
{
	public  partial class FormatLinearGraphLabelEventArgs : System.EventArgs  , IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Gauges.Implementation.FormatLinearGraphLabelEventArgs _implementation;
		
		#region Constructor
		/// <summary>
		/// Init itself does nothing. Calling it forces the static constructor of
		/// GaugeExternalObjectRegistration to run, so the table from internal types to wrappers is
		/// filled before the first instance of this type exists.
		/// </summary>
		static FormatLinearGraphLabelEventArgs()
		{
			GaugeExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Creates a new instance of the <see cref="FormatLinearGraphLabelEventArgs"/> class.
		/// </summary>
		public FormatLinearGraphLabelEventArgs() : this(new Infragistics.Controls.Gauges.Implementation.FormatLinearGraphLabelEventArgs())
		{
		}
		#endregion //Constructor

		/// <summary>
		/// Every constructor ends here, including those of the derived Align class. The wrapper
		/// keeps no state of its own, and each property reads or writes the implementation.
		/// </summary>
		internal FormatLinearGraphLabelEventArgs(Infragistics.Controls.Gauges.Implementation.FormatLinearGraphLabelEventArgs impl)
		{
			this._implementation = impl;
			// Links the internal object back to this wrapper, so code that holds only the internal
			// object can reach this instance.
			this._implementation.ExternalObject = this;
		}

	#region Properties

		#region public double ActualMaximumValue

		/// <summary>
		/// Gets actual maximum value of the graph range containing the gauge value.
		/// </summary>
		public double ActualMaximumValue
		{
			get
			{
				return Implementation.ActualMaximumValue;
			}
			set
			{
				Implementation.ActualMaximumValue = (double)value;
			}
		}
		#endregion //ActualMaximumValue

		#region public double ActualMinimumValue

		/// <summary>
		/// Gets actual minimum value of the graph range containing the gauge value.
		/// </summary>
		public double ActualMinimumValue
		{
			get
			{
				return Implementation.ActualMinimumValue;
			}
			set
			{
				Implementation.ActualMinimumValue = (double)value;
			}
		}
		#endregion //ActualMinimumValue

		internal  Infragistics.Controls.Gauges.Implementation.FormatLinearGraphLabelEventArgs Implementation
		{
			get
			{
				return _implementation;
			}
		}

	#region IWidgetExternalObject Members

		/// <summary>
		/// Returns the same instance given to the constructor, for code that knows only
		/// IWidgetExternalObject.
		/// </summary>
		object IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;


			}
		}

	#endregion // IWidgetExternalObject Members

	#region Public Implementation

		#region string Label

		/// <summary>
		/// Gets/sets text of the label.
		/// </summary>
		public string Label
		{
			get
			{
				return Implementation.Label;
			}
			set
			{
				Implementation.Label = (string)value;
			}
		}
		#endregion //Label

		#region double Value

		/// <summary>
		/// Gets gauge value being formatted.
		/// </summary>
		public double Value
		{
			get
			{
				return Implementation.Value;
			}
			set
			{
				Implementation.Value = (double)value;
			}
		}
		#endregion //Value
		#endregion //Public Implementation
		#endregion //Properties
	}
}
