/*
 * Mediator for an ordinal time X axis, built on the category X axis mediator. It copies the
 * date-time member path and the minimum and maximum values to the native axis, and it relays the
 * native visible-range event to cross-platform subscribers. It also offers a factory for a
 * collection mediator that links label-format lists. The native event is hooked only while at
 * least one cross-platform handler is attached.
 */
using Infragistics.XamarinForms.Controls;
using Infragistics.Core;
using System;
using System.Collections;
using System.Linq.Expressions;
using Infragistics;
using Infragistics.Analytics;
using Infragistics.Extensibility;
using Infragistics.Collections;
using External = Infragistics;
using Infragistics.Portable.Licensing;
using Xamarin.Forms;
using Infragistics.XamarinForms.DataSources;
namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class OrdinalTimeXAxisMediator<TElement, TNative> : Infragistics.XamarinForms.Controls.Charts.CategoryXAxisMediator<TElement, TNative>, IOrdinalTimeXAxisImplementation
		where TElement : Infragistics.XamarinForms.Controls.Charts.OrdinalTimeXAxis
		where TNative : Infragistics.Controls.Charts.OrdinalTimeXAxis
	{
		internal OrdinalTimeXAxisMediator( TNative native) : base( native )
		{
		}
		/// <summary>
		/// Combined delegate of the handlers added through the interface event; null whenever none
		/// are attached.
		/// </summary>
		private System.EventHandler<System.EventArgs> _visibleRangeChanged;
		/// <summary>
		/// Passed to each label-format collection mediator as its two-way flag; nothing in this
		/// class changes it from true.
		/// </summary>
		private bool IsTwoWayLabelFormatsMediator = true;
		private CollectionMediator<Infragistics.XamarinForms.Controls.Charts.TimeAxisLabelFormat, Infragistics.Controls.Charts.TimeAxisLabelFormat> CreateLabelFormatsMediator(System.Collections.Generic.IList<Infragistics.XamarinForms.Controls.Charts.TimeAxisLabelFormat> source, System.Collections.Generic.IList<Infragistics.Controls.Charts.TimeAxisLabelFormat> target)
		{
			// Returns null when either list is missing, so callers must check the result before
			// use.
			if (source ==  null || target == null)
			{
				return null;
			}
			// Items going to the native side pass through WidgetUtilities.FromXfToNativeObject,
			// and items coming back are fetched or created by ExternalObjectFactory.GetOrCreateXf.
			return new CollectionMediator<Infragistics.XamarinForms.Controls.Charts.TimeAxisLabelFormat, Infragistics.Controls.Charts.TimeAxisLabelFormat>(source, target, this.IsTwoWayLabelFormatsMediator, (p) => (Infragistics.Controls.Charts.TimeAxisLabelFormat)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(p), (n) => (Infragistics.XamarinForms.Controls.Charts.TimeAxisLabelFormat)Infragistics.Portable.Runtime.ExternalObjectFactory.GetOrCreateXf(n, null));
		}
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}
		internal override void OnElementPropertyChanged(string propertyName)
		{
			switch ( propertyName )
			{
				// Only these three names are copied here; category-axis settings reach the native
				// axis through the base call.
				case "DateTimeMemberPath":
					this.NativeElement.DateTimeMemberPath = this.XamarinFormElement.DateTimeMemberPath;
				break;
				case "MaximumValue":
					this.NativeElement.MaximumValue = this.XamarinFormElement.MaximumValue;
				break;
				case "MinimumValue":
					this.NativeElement.MinimumValue = this.XamarinFormElement.MinimumValue;
				break;
			}
			base.OnElementPropertyChanged( propertyName );
		}
		internal override void OnNativePropertyChanged( string propertyName )
		{
			base.OnNativePropertyChanged( propertyName );
		}
		/// <summary>
		/// Attached to the native event. It re-raises the event with this mediator as sender and
		/// the native event arguments.
		/// </summary>
		private void OnNativeElement_VisibleRangeChanged(object sender, System.EventArgs e)
		{
			var e_local = e;
			// Invoked without a null check; the accessors below attach this handler when the
			// delegate becomes non-null and detach it when the delegate becomes null again.
			this._visibleRangeChanged(this, e_local);
		}
		event System.EventHandler<System.EventArgs> IOrdinalTimeXAxisImplementation.VisibleRangeChanged
		{
			add
			{
				var oldValue = this._visibleRangeChanged;
				this._visibleRangeChanged += value;
				var _newValue = this._visibleRangeChanged;
				{
					// Subscribes to the native axis only on the change from no handlers to some,
					// so adding more handlers never stacks native subscriptions.
					if (null != _newValue && null == oldValue)
					{
						((Infragistics.Controls.Charts.OrdinalTimeXAxis)this.NativeElement).VisibleRangeChanged += OnNativeElement_VisibleRangeChanged;
					}
				}
			}
			remove
			{
				var oldValue = this._visibleRangeChanged;
				this._visibleRangeChanged -= value;
				var _newValue = this._visibleRangeChanged;
				{
					// Unsubscribes only when the last handler is removed. Removing a handler that
					// was never added leaves the delegate as it was, so the native subscription
					// stays.
					if (null == _newValue && null != oldValue)
					{
						((Infragistics.Controls.Charts.OrdinalTimeXAxis)this.NativeElement).VisibleRangeChanged -= OnNativeElement_VisibleRangeChanged;
					}
				}
			}
		}
	}
}
