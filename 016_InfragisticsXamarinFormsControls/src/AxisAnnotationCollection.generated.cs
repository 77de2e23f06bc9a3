/*
 * Presents an implementation-side annotation collection as an observable collection of public
 * AxisAnnotation wrappers and forwards its reset notification. The base adapter converts each item
 * in both directions between wrapper and implementation object. The constructor points the
 * implementation back at this wrapper. CollectionResetting is hooked to the implementation only
 * while this wrapper has at least one handler.
 */
using Infragistics.Controls.Charts.Util;
using System;
using Infragistics.Controls.Charts;
using Infragistics.XamarinForms.Controls.Charts;
using Infragistics.XamarinForms.Controls.Charts.Layers;
using Infragistics.Portable.Runtime;
using Infragistics.Collections;
using Infragistics.Collections;
namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a collection of <see cref="AxisAnnotation"/> objects.
	/// </summary>
	public class AxisAnnotationCollection : Infragistics.Collections.ObservableCollectionWrapper<AxisAnnotation>, IXFWidgetExternalObject
	{
		#region Internal
		internal readonly Infragistics.Controls.Charts.Implementation.AxisAnnotationCollection _implementation;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="AxisAnnotationCollection"/> class.
		/// </summary>
		public AxisAnnotationCollection ()
		: this(new Infragistics.Controls.Charts.Implementation.AxisAnnotationCollection())
		{
		}

		/// <summary>
		/// Items read from the inner collection are turned into their public wrappers, and items
		/// written are turned back into implementation objects, so both sides see one set of
		/// annotations.
		/// </summary>
		internal AxisAnnotationCollection (Infragistics.Controls.Charts.Implementation.AxisAnnotationCollection impl) : base(new Infragistics.Collections.AdapterNotifyCollection<Infragistics.XamarinForms.Controls.Charts.AxisAnnotation, Infragistics.Controls.Charts.Implementation.AxisAnnotation>(impl, (Infragistics.Controls.Charts.Implementation.AxisAnnotation zz)=>{return (Infragistics.XamarinForms.Controls.Charts.AxisAnnotation)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(zz);},(Infragistics.XamarinForms.Controls.Charts.AxisAnnotation zz)=>{return (Infragistics.Controls.Charts.Implementation.AxisAnnotation)Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(zz);}))
		{
			this._implementation = impl;
			// Links the implementation back to this wrapper, so code holding only the
			// implementation can reach this object.
			this._implementation.XfExternalObject = this;
		}
		#endregion //Internal
		
		static AxisAnnotationCollection()
		{
			// Runs the chart's external-object registration once, before the type is first used.
			Infragistics.XamarinForms.Controls.Charts.DataChartXFExternalObjectRegistration.Init();
		}
		
		internal Infragistics.Controls.Charts.Implementation.AxisAnnotationCollection Implementation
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
		/// Receives the implementation's event and routes it to the overridable method, where this
		/// wrapper becomes the sender.
		/// </summary>
		private void OnCollectionResetting(object sender, EventArgs e)
		{
			OnCollectionResetting(e);
		}
		public event EventHandler<EventArgs > CollectionResetting
		{
			add 
			{
				var __oldHandler = this._collectionResetting;
				this._collectionResetting += value;
				var __newHandler = this._collectionResetting;
				// Hooks the implementation only when the handler list goes from empty to
				// non-empty, so adding several handlers still gives a single subscription.
				if (null != __newHandler && null == __oldHandler)
				{
					this.Implementation.CollectionResetting += this.OnCollectionResetting;
				}
			}
			remove 
			{
				var __oldHandler = this._collectionResetting;
				this._collectionResetting -= value;
				var __newHandler = this._collectionResetting;
				// Unhooks only when the last handler is removed, which keeps the subscription
				// count at one or zero.
				if (null == __newHandler && null != __oldHandler)
				{
					this.Implementation.CollectionResetting -= this.OnCollectionResetting;
				}
			}
		}
		private EventHandler<EventArgs > _collectionResetting;
		protected virtual void OnCollectionResetting(EventArgs e)
		{
			var handler = this._collectionResetting;
			if (null != handler)
			{
				handler(this, e);
			}
		}
	}
}
