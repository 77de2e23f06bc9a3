/*
 * Binds a Xamarin.Forms time X axis to its native axis, adding collection bridges for breaks,
 * intervals and label formats, plus a forwarded VisibleRangeChanged event. All property changes go
 * to the time-axis base mediator. The event on the native axis is subscribed lazily: the first
 * handler added hooks the native event and the last one removed unhooks it. Each native
 * notification is raised again with this mediator as the sender.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using AndroidApp = Android.App;
using AndroidText = Android.Text;
using AndroidContent = Android.Content;
using AndroidGraphics = Android.Graphics;
using AndroidWidget = Android.Widget;
using AndroidXml = Android.Util;
using AndroidOS = Android.OS;
using AndroidViews = Android.Views;
using AndroidAnimation = Android.Animation;
using AndroidCompat = System.Linq;
using AndroidPathEffect = Android.Graphics.PathEffect;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;
namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class TimeXAxisMediator<TElement, TNative> : TimeAxisBaseMediator<TElement, TNative>, ITimeXAxisImplementation
	where TElement : TimeXAxis
	where TNative : Infragistics.Controls.Charts.TimeXAxis
	{
		#region Members
			/// <summary>
			/// Passed as the two-way flag when the matching collection mediator is created; all
			/// three start true.
			/// </summary>
			private bool IsTwoWayBreaksMediator = true;
			private bool IsTwoWayIntervalsMediator = true;
			private bool IsTwoWayLabelFormatsMediator = true;
			private System.EventHandler<System.EventArgs> _visibleRangeChanged;
			#endregion Members
		#region Constructor
			internal TimeXAxisMediator(TNative native) : base(native)
			{
			}
		#endregion Constructor
		#region Methods
			/// <summary>
			/// Builds a bridge between the Xamarin.Forms break list and the native one, or returns
			/// null if either list is null. Items going to the native side are converted with
			/// FromXfToNativeObject, and items coming back get their Xamarin.Forms wrapper from
			/// GetOrCreateXf.
			/// </summary>
			private Infragistics.Collections.CollectionMediator<TimeAxisBreak, Infragistics.Controls.Charts.TimeAxisBreak> CreateBreaksMediator(System.Collections.Generic.IList<TimeAxisBreak> source, System.Collections.Generic.IList<Infragistics.Controls.Charts.TimeAxisBreak> target)
			{
				if (source == null || target == null)
					return null;
				return new Infragistics.Collections.CollectionMediator<TimeAxisBreak, Infragistics.Controls.Charts.TimeAxisBreak>( source, target, this.IsTwoWayBreaksMediator,
						p => (Infragistics.Controls.Charts.TimeAxisBreak)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(p), 
						n => (TimeAxisBreak)Infragistics.Portable.Runtime.ExternalObjectFactory.GetOrCreateXf(n, null));
			}
			
			/// <summary>
			/// Same construction as the breaks bridge, for time-axis intervals.
			/// </summary>
			private Infragistics.Collections.CollectionMediator<TimeAxisInterval, Infragistics.Controls.Charts.TimeAxisInterval> CreateIntervalsMediator(System.Collections.Generic.IList<TimeAxisInterval> source, System.Collections.Generic.IList<Infragistics.Controls.Charts.TimeAxisInterval> target)
			{
				if (source == null || target == null)
					return null;
				return new Infragistics.Collections.CollectionMediator<TimeAxisInterval, Infragistics.Controls.Charts.TimeAxisInterval>( source, target, this.IsTwoWayIntervalsMediator,
						p => (Infragistics.Controls.Charts.TimeAxisInterval)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(p), 
						n => (TimeAxisInterval)Infragistics.Portable.Runtime.ExternalObjectFactory.GetOrCreateXf(n, null));
			}
			
			/// <summary>
			/// Same construction again, for label formats.
			/// </summary>
			private Infragistics.Collections.CollectionMediator<TimeAxisLabelFormat, Infragistics.Controls.Charts.TimeAxisLabelFormat> CreateLabelFormatsMediator(System.Collections.Generic.IList<TimeAxisLabelFormat> source, System.Collections.Generic.IList<Infragistics.Controls.Charts.TimeAxisLabelFormat> target)
			{
				if (source == null || target == null)
					return null;
				return new Infragistics.Collections.CollectionMediator<TimeAxisLabelFormat, Infragistics.Controls.Charts.TimeAxisLabelFormat>( source, target, this.IsTwoWayLabelFormatsMediator,
						p => (Infragistics.Controls.Charts.TimeAxisLabelFormat)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(p), 
						n => (TimeAxisLabelFormat)Infragistics.Portable.Runtime.ExternalObjectFactory.GetOrCreateXf(n, null));
			}
			
			protected override void OnElementChanged(TElement oldElement, TElement newElement)
			{
				base.OnElementChanged(oldElement, newElement);
			}
			
			internal override void OnElementPropertyChanged(string propertyName)
			{
				switch(propertyName)
				{
					// No property is handled here; every name falls through to the base mediator.
					default:
						base.OnElementPropertyChanged(propertyName);
						break;
				}
			}
			
			internal override void OnNativePropertyChanged(string propertyName)
			{
				base.OnNativePropertyChanged(propertyName);
			}
			
			/// <summary>
			/// Re-raises the native event with this mediator as sender and the native arguments
			/// unchanged. It runs only while the native event is hooked.
			/// </summary>
			private void OnNativeElement_VisibleRangeChanged(object sender, System.EventArgs e)
			{
				System.EventArgs eventArgs = e;
				this._visibleRangeChanged((object)this, eventArgs);
			}
			#endregion Methods

		event EventHandler<EventArgs> ITimeXAxisImplementation.VisibleRangeChanged {
			add {
				// Example: adding h1 when no handler exists leaves original null and makes the
				// combined delegate h1, so the native event is hooked. Adding h2 then returns
				// early because original was not null. Adding a null handler leaves the delegate
				// null and hooks nothing.
				EventHandler<EventArgs> original = this._visibleRangeChanged;
				this._visibleRangeChanged = (EventHandler<EventArgs>)System.Delegate.Combine(this._visibleRangeChanged,  value);
				if ((object)this._visibleRangeChanged == null || original != null)
					return;
				((Infragistics.Controls.Charts.TimeXAxis)NativeElement).VisibleRangeChanged += new System.EventHandler<System.EventArgs>(this.OnNativeElement_VisibleRangeChanged);
			}
			remove {
				EventHandler<EventArgs> original = this._visibleRangeChanged;
				this._visibleRangeChanged = (EventHandler<EventArgs>)System.Delegate.Remove(this._visibleRangeChanged, value);
				// The native event is unhooked only when the removal empties the delegate, so
				// removing h1 while h2 remains keeps the native subscription.
				if (null == this._visibleRangeChanged && null != original) {
					((Infragistics.Controls.Charts.TimeXAxis)NativeElement).VisibleRangeChanged -= new System.EventHandler<System.EventArgs>(this.OnNativeElement_VisibleRangeChanged);
				}
			}
		}
		}


}
