/*
 * Holds an axis range's old and new minimum and maximum for a range-changed event, along with the
 * same native and weak XF links to outside objects. The four values are set only through the
 * constructor.
 */
using System;
using System.ComponentModel;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.DataVisualization.Implementation;

namespace Infragistics.Controls.Charts.Implementation
{
	/// <summary>
	/// Hides the type from editor member lists while keeping it usable from code.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[XamWidget]
	[WFWidget]
	[TSWidget]
	internal class AxisRangeChangedEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
	{
		
		internal object ExternalObject = null; 
		#region XFExternalObject property
		private System.WeakReference _xfExternalObject = null;
		internal object XfExternalObject 
		{
			get {
				if (this._xfExternalObject == null)
					return null;
				return this._xfExternalObject.Target;
			}
			set {
				if (value == null)
					this._xfExternalObject = null;
				else
					this._xfExternalObject = new System.WeakReference(value);
			}
		}
		#endregion
		#region Interface IXFWidgetInternalObject
		object Infragistics.Portable.Runtime.IXFWidgetInternalObject.XFExternalObject 
		{
			get
			{
			    return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
			}
		}
		#endregion// Interface IXFWidgetInternalObject

		#region Interface IWidgetInternalObject
		/// <summary>
		/// Falls back to the factory whenever no native object was assigned.
		/// </summary>
		object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); } }
		#endregion// Interface IWidgetInternalObject


		/// <summary>
		/// Arguments alternate old and new: a range going from 0..10 to 5..20 is passed as (0, 5,
		/// 10, 20).
		/// </summary>
		public AxisRangeChangedEventArgs(double oldMinimumValue, double minimumValue, double oldMaximumValue, double maximumValue)
		{
			this.OldMinimumValue = oldMinimumValue;
			this.MinimumValue = minimumValue;
			this.OldMaximumValue = oldMaximumValue;
			this.MaximumValue = maximumValue;
		}

		/// <summary>
		/// Leaves all four values at 0.0, and their private setters mean code outside this class
		/// cannot change them afterwards.
		/// </summary>
		public AxisRangeChangedEventArgs()
		{
		}


		#region OldMinimumValue
		/// <summary>
		/// Set only by the four-argument constructor.
		/// </summary>
		public double OldMinimumValue { get; private set; }
		#endregion

		#region MinimumValue
		public double MinimumValue { get; private set; }
		#endregion

		#region OldMaximumValue
		public double OldMaximumValue { get; private set; }
		#endregion

		#region MaximumValue
		public double MaximumValue { get; private set; }
		#endregion
	}
}
