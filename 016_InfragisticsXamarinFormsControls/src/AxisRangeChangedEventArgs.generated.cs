using Infragistics.Controls.Charts.Util;
using System;
using System.ComponentModel;
using Infragistics.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Collections;
using Infragistics.Collections;
namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Provides information about new Axis Range.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class AxisRangeChangedEventArgs : EventArgs, IXFWidgetExternalObject
	{
		#region Internal
		internal readonly Infragistics.Controls.Charts.Implementation.AxisRangeChangedEventArgs _implementation;
		/// <summary>
		/// Initializes a new instance of the <see cref="AxisRangeChangedEventArgs"/> class.
		/// </summary>
		public AxisRangeChangedEventArgs ()
		: this(new Infragistics.Controls.Charts.Implementation.AxisRangeChangedEventArgs())
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="AxisRangeChangedEventArgs"/> class.
		/// </summary>
		public AxisRangeChangedEventArgs (double oldMinimumValue, double minimumValue, double oldMaximumValue, double maximumValue)
		: this(new Infragistics.Controls.Charts.Implementation.AxisRangeChangedEventArgs(oldMinimumValue, minimumValue, oldMaximumValue, maximumValue))
		{
		}

		/// <summary>
		/// Shared by both public constructors and by the runtime when it wraps inner args.
		/// </summary>
		internal AxisRangeChangedEventArgs (Infragistics.Controls.Charts.Implementation.AxisRangeChangedEventArgs impl)
		{
			this._implementation = impl;
			// The back-reference lets the inner args be mapped back to this wrapper when a range
			// change is forwarded.
			this._implementation.XfExternalObject = this;
		}
		#endregion //Internal
		
		static AxisRangeChangedEventArgs ()
		{
			Infragistics.XamarinForms.Controls.Charts.DataChartXFExternalObjectRegistration.Init();
		}
		
		internal Infragistics.Controls.Charts.Implementation.AxisRangeChangedEventArgs Implementation
		{
			get 
			{
				return this._implementation;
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
		/// Maximum axis range value
		/// </summary>
		public double MaximumValue
		{
			// All four values are read-only and fixed when the args are built. For example, an old
			// range of 0 to 100 becoming 10 to 50 means the visible span shrank from 100 to 40.
			get 
			{
				return this.Implementation.MaximumValue;
			}
		}
		/// <summary>
		/// Minimum axis range value
		/// </summary>
		public double MinimumValue
		{
			get 
			{
				return this.Implementation.MinimumValue;
			}
		}
		/// <summary>
		/// Old maximum axis range value
		/// </summary>
		public double OldMaximumValue
		{
			get 
			{
				return this.Implementation.OldMaximumValue;
			}
		}
		/// <summary>
		/// Old minimum axis range value
		/// </summary>
		public double OldMinimumValue
		{
			get 
			{
				return this.Implementation.OldMinimumValue;
			}
		}
	}
}
