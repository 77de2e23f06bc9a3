/*
 * Defines three event-argument types that carry the old and new value of a change: a double, a
 * Rect, and a Rect whose properties are marked TreatAsPX. Values are set once in the constructor
 * behind private setters, so handlers see them fixed. Each type also keeps a strongly held native
 * wrapper and a weakly held XF wrapper, and asks ExternalObjectFactory for one when none is
 * stored.
 */
using System;
using System.Diagnostics.Contracts;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable
{
	[XamWidget]
    internal sealed class DoubleValueChangedEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
    {
		/// <summary>
		/// Weak, so these args never keep their XF wrapper alive; reads give null after it has been
		/// collected.
		/// </summary>
		private WeakReference _xfExternalObject;

		internal object ExternalObject;
		
		internal object XfExternalObject
		{
			get { return this._xfExternalObject == null ? (object)null : this._xfExternalObject.Target; }
			set { this._xfExternalObject = (value == (object)null ? (WeakReference)null : new WeakReference(value)); }
		}
		
		object IXFWidgetInternalObject.XFExternalObject
		{
			// Uses the stored XF wrapper while it is still alive; otherwise asks
			// ExternalObjectFactory for one.
			get { return this.XfExternalObject ?? (object)ExternalObjectFactory.XfFromInternal(this); }
		}
		
		object IWidgetInternalObject.ExternalObject
		{
			get { return this.ExternalObject ?? (object)ExternalObjectFactory.NativeFromInternal(this); }
		}
		
        /// <summary>
        /// No check is made that the two values differ; handlers receive whatever the raiser
        /// passes.
        /// </summary>
        public DoubleValueChangedEventArgs(double oldValue, double newValue)
        {
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        public double OldValue { get; private set; }
        public double NewValue { get; private set; }
    }

		[XamWidget]
		[WFWidget]
		[HybridJavaWidget]
		internal sealed class RectChangedEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
		{
			/// <summary>
			/// Same weak-reference wrapper slot as in DoubleValueChangedEventArgs, with the same
			/// null-after-collection behaviour.
			/// </summary>
			private WeakReference _xfExternalObject;

			internal object ExternalObject;
			
			internal object XfExternalObject
			{
				get { return this._xfExternalObject == null ? (object)null : this._xfExternalObject.Target; }
				set { this._xfExternalObject = (value == (object)null ? (WeakReference)null : new WeakReference(value)); }
			}
			
			object IXFWidgetInternalObject.XFExternalObject
			{
				get { return this.XfExternalObject ?? (object)ExternalObjectFactory.XfFromInternal(this); }
			}
			
			object IWidgetInternalObject.ExternalObject
			{
				get { return this.ExternalObject ?? (object)ExternalObjectFactory.NativeFromInternal(this); }
			}
			
			public RectChangedEventArgs(Rect oldRect, Rect newRect)
			{
				OldRect = oldRect;
				NewRect = newRect;
			}

			public Rect OldRect { get; private set; }

			public Rect NewRect { get; private set; }
		}




    [XamWidget]
    internal sealed class ScreenRectChangedEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
	{
		private WeakReference _xfExternalObject;

		internal object ExternalObject;

		internal object XfExternalObject
		{
			get { return this._xfExternalObject == null ? (object)null : this._xfExternalObject.Target; }
			set { this._xfExternalObject = (value == (object)null ? (WeakReference)null : new WeakReference(value)); }
		}
		
		object IXFWidgetInternalObject.XFExternalObject
		{
			get { return this.XfExternalObject ?? (object)ExternalObjectFactory.XfFromInternal(this); }
		}
		
		object IWidgetInternalObject.ExternalObject
		{
			get { return this.ExternalObject ?? (object)ExternalObjectFactory.NativeFromInternal(this); }
		}
		
		/// <summary>
		/// Same shape as RectChangedEventArgs; only the TreatAsPX marking on both properties sets
		/// it apart.
		/// </summary>
		public ScreenRectChangedEventArgs(Rect oldRect, Rect newRect)
		{
            OldRect = oldRect;
            NewRect = newRect;
		}

		[TreatAsPX]
        public Rect OldRect { get; private set; }

		[TreatAsPX]
        public Rect NewRect { get; private set; }
	}
}
