using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Collections;
using Infragistics.Collections;
namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Provides data relating to the formatting of an axis label.
	/// </summary>
	public class AxisFormatLabelEventArgs : IXFWidgetExternalObject
	{
		#region Internal
		/// <summary>
		/// Item and Label both read from this inner object. The wrapper stores nothing itself.
		/// </summary>
		internal readonly Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventArgs _implementation;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AxisFormatLabelEventArgs"/> class.
		/// </summary>
		public AxisFormatLabelEventArgs ()
		: this(new Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventArgs())
		{
		}

		internal AxisFormatLabelEventArgs (Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventArgs impl)
		{
			this._implementation = impl;
			// The back-reference lets the inner args be mapped back to this wrapper when the event
			// is forwarded.
			this._implementation.XfExternalObject = this;
		}
		#endregion //Internal
		
		static AxisFormatLabelEventArgs ()
		{
			Infragistics.XamarinForms.Controls.Charts.DataChartXFExternalObjectRegistration.Init();
		}
		
		internal Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventArgs Implementation
		{
			get 
			{
				return this._implementation;
			}
		}
		/// <summary>
		/// Gets the item in the list that contains the value plotted to the axis.
		/// </summary>
		public object Item
		{
			get 
			{
				return this.Implementation.Item;
			}
		}
		object IXFWidgetExternalObject.XFInternalObject
		{
			get 
			{
				return this.Implementation;
			}
		}
		/// <summary>
		/// Gets or sets the label’s value to display.
		/// </summary>
		public string Label
		{
			get 
			{
				return this.Implementation.Label;
			}
			set 
			{
				// The handler sets Label to replace the text shown for this axis value. The
				// assignment goes straight to the inner args.
				this.Implementation.Label = value;
			}
		}
	}
}
