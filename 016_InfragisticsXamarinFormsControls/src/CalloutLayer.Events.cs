/*
 * Forwards the four callout events raised by the platform implementation to the layer's own
 * subscribers, with the layer as sender. Each event keeps its own delegate field. The layer
 * attaches one forwarding handler to the implementation only while that field has subscribers, and
 * detaches it when the last subscriber leaves. When the implementation is replaced,
 * InitializeImplementation moves the attached forwarders from the old object to the new one before
 * the base class stores it.
 */
using Infragistics.Portable.Runtime;
using Xamarin.Forms;


namespace Infragistics.XamarinForms.Controls.Charts
{
	public partial class CalloutLayer
	{
		/// <summary>
		/// A non-null field means the matching On... forwarder is attached to the current
		/// implementation, if there is one; the accessors and InitializeImplementation keep that
		/// link in step.
		/// </summary>
		private CalloutContentUpdatingEventHandler _calloutContentUpdating;
		private CalloutLabelUpdatingEventHandler _calloutLabelUpdating;
		private CalloutSeriesSelectingEventHandler _calloutSeriesSelecting;
		private CalloutStyleUpdatingEventHandler _calloutStyleUpdating;


		/// <summary>
		/// Casts the base implementation to the callout interface, so the base must hold an
		/// ICalloutLayerImplementation or null.
		/// </summary>
		internal new ICalloutLayerImplementation Implementation
		{
			get { return (ICalloutLayerImplementation) base.Implementation; }
		}


		/// <summary>
		/// Subscribers added before any implementation exists are hooked up here once one arrives.
		/// Events with no subscribers are skipped both when unhooking and when hooking.
		/// </summary>
		internal override void InitializeImplementation(ISeriesImplementation newImpl)
		{
			var oldImpl = this.Implementation;
			if (oldImpl != null)
			{
				if (this._calloutContentUpdating != null) oldImpl.CalloutContentUpdating -= OnCalloutContentUpdating;
				if (this._calloutLabelUpdating != null) oldImpl.CalloutLabelUpdating -= OnCalloutLabelUpdating;
				if (this._calloutSeriesSelecting != null) oldImpl.CalloutSeriesSelecting -= OnCalloutSeriesSelecting;
				if (this._calloutStyleUpdating != null) oldImpl.CalloutStyleUpdating -= OnCalloutStyleUpdating;
			}
			if (newImpl != null)
			{
				// newImpl must implement ICalloutLayerImplementation, or the cast throws before
				// the base class stores it.
				if (this._calloutContentUpdating != null) ((ICalloutLayerImplementation) newImpl).CalloutContentUpdating += OnCalloutContentUpdating;
				if (this._calloutLabelUpdating != null) ((ICalloutLayerImplementation) newImpl).CalloutLabelUpdating += OnCalloutLabelUpdating;
				if (this._calloutSeriesSelecting != null) ((ICalloutLayerImplementation) newImpl).CalloutSeriesSelecting += OnCalloutSeriesSelecting;
				if (this._calloutStyleUpdating != null) ((ICalloutLayerImplementation) newImpl).CalloutStyleUpdating += OnCalloutStyleUpdating;
			}

			// The base call comes last so that this.Implementation still returns the old object
			// while the handlers above are detached from it.
			base.InitializeImplementation((ICalloutLayerImplementation) newImpl);
		}

		/// <summary>
		/// Indicates that related callout content is no longer valid and should be regenerated. This would override
		/// any LabelMemberPath/ContentMemberPath set on the underlying series.
		/// This has to be called after the
		/// series' ItemsSource change has been completed.
		/// </summary>
		public void InvalidateCalloutContent()
		{
			// With no implementation the call does nothing, and nothing is queued for later.
			if (this.Implementation != null)
				this.Implementation.InvalidateCalloutContent();
		}


		private void OnCalloutContentUpdating(object sender, CalloutContentUpdatingEventArgs args)
		{
			// Copying the delegate to a local means a removal between the null check and the call
			// cannot leave a null to invoke. Listeners get the layer as sender, not the
			// implementation.
			var h = this._calloutContentUpdating;
			if (h != null) h(this, args);
		}

		/// <summary>
		/// Occurs when a callout is about to obtain new content
		/// </summary>
		public event CalloutContentUpdatingEventHandler CalloutContentUpdating
		{
			add {
				// Trace: the first subscriber turns old from null into a non-null field, so the
				// forwarder is attached once. A second subscriber finds old already non-null and
				// attaches nothing. The implementation therefore holds at most one forwarder per
				// event.
				var old = this._calloutContentUpdating;
				this._calloutContentUpdating += value;
				if (this._calloutContentUpdating != null && old == null && this.Implementation != null)
					this.Implementation.CalloutContentUpdating += OnCalloutContentUpdating;
			}
			remove {
				var old = this._calloutContentUpdating;
				// The forwarder is detached only when the removal empties the field. Removing a
				// handler that was never added leaves the field unchanged, so nothing is detached.
				this._calloutContentUpdating -= value;
				if (this._calloutContentUpdating == null && old != null && this.Implementation != null)
					this.Implementation.CalloutContentUpdating -= OnCalloutContentUpdating;
			}
		}


		private void OnCalloutLabelUpdating(object sender, CalloutLabelUpdatingEventArgs args)
		{
			var h = this._calloutLabelUpdating;
			if (h != null) h(this, args);
		}

		/// <summary>
		/// Occurs when a callout is obtaining new text to use as part of <see cref="AutoCalloutLabelPrecision"/> /
		/// <see cref="UseValueForAutoCalloutLabels"/> behavior
		/// </summary>
		public event CalloutLabelUpdatingEventHandler CalloutLabelUpdating
		{
			// Uses the same attach-on-first, detach-on-last pattern as CalloutContentUpdating.
			add {
				var old = this._calloutLabelUpdating;
				this._calloutLabelUpdating += value;
				if (this._calloutLabelUpdating != null && old == null && this.Implementation != null)
					this.Implementation.CalloutLabelUpdating += OnCalloutLabelUpdating;
			}
			remove {
				var old = this._calloutLabelUpdating;
				this._calloutLabelUpdating -= value;
				if (this._calloutLabelUpdating == null && old != null && this.Implementation != null)
					this.Implementation.CalloutLabelUpdating -= OnCalloutLabelUpdating;
			}
		}


		private void OnCalloutSeriesSelecting(object sender, CalloutSeriesSelectingEventArgs args)
		{
			var h = this._calloutSeriesSelecting;
			if (h != null) h(this, args);
		}

		/// <summary>
		/// Occurs when a callout is about to change selection.
		/// </summary>
		public event CalloutSeriesSelectingEventHandler CalloutSeriesSelecting
		{
			// Uses the same pattern; listeners receive the layer as sender.
			add {
				var old = this._calloutSeriesSelecting;
				this._calloutSeriesSelecting += value;
				if (this._calloutSeriesSelecting != null && old == null && this.Implementation != null)
					this.Implementation.CalloutSeriesSelecting += OnCalloutSeriesSelecting;
			}
			remove {
				var old = this._calloutSeriesSelecting;
				this._calloutSeriesSelecting -= value;
				if (this._calloutSeriesSelecting == null && old != null && this.Implementation != null)
					this.Implementation.CalloutSeriesSelecting -= OnCalloutSeriesSelecting;
			}
		}


		private void OnCalloutStyleUpdating(object sender, CalloutStyleUpdatingEventArgs args)
		{
			var h = this._calloutStyleUpdating;
			if (h != null) h(this, args);
		}

		/// <summary>
		/// Occurs when the callout style is about to be updated for a particular data point.
		/// </summary>
		public event CalloutStyleUpdatingEventHandler CalloutStyleUpdating
		{
			// Uses the same pattern, tied to _calloutStyleUpdating and OnCalloutStyleUpdating.
			add {
				var old = this._calloutStyleUpdating;
				this._calloutStyleUpdating += value;
				if (this._calloutStyleUpdating != null && old == null && this.Implementation != null)
					this.Implementation.CalloutStyleUpdating += OnCalloutStyleUpdating;
			}
			remove {
				var old = this._calloutStyleUpdating;
				this._calloutStyleUpdating -= value;
				if (this._calloutStyleUpdating == null && old != null && this.Implementation != null)
					this.Implementation.CalloutStyleUpdating -= OnCalloutStyleUpdating;
			}
		}
	}
}
