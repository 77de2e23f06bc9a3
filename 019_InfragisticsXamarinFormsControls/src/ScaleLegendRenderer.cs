using System;
using Infragistics.XamarinForms.Controls.Primitives;
using Xamarin.Forms.Platform.Android;
using Infragistics.Core;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// A renderer class that maps the ScaleLegend element to an Android control.
	/// </summary>
	internal class ScaleLegendRenderer : ViewRenderer<ScaleLegend, Infragistics.Controls.Charts.ScaleLegend>, IControlRenderer
	{
		/// <summary>
		/// Runs once before any ScaleLegendRenderer is used, so the chart's external object
		/// registrations exist before a native legend is created.
		/// </summary>
		static ScaleLegendRenderer()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
		private ScaleLegendMediator<ScaleLegend, Infragistics.Controls.Charts.ScaleLegend> _mediator;
		object IControlRenderer.Control { get { return base.Control; } }

		/// <summary>
		/// After disposal the mediator holds no Forms element, so later property changes are not
		/// forwarded to the disposed native view.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (this._mediator != null)
			{
				this._mediator.XamarinFormElement = null;
			}
		}

		/// <summary>
		/// Raises the native ElementChanged event.
		/// </summary>
		/// <param name="e">An System.EventArgs that contains the event data.</param>
		protected override void OnElementChanged(ElementChangedEventArgs<ScaleLegend> e)
		{
			base.OnElementChanged(e);
			Infragistics.Controls.Charts.ScaleLegend native;
			// The native legend is created only once per renderer and reused when the Forms
			// element is replaced.
			if (Control == null)
			{
				native = new Infragistics.Controls.Charts.ScaleLegend(base.Context);

				base.SetNativeControl(native);
			}

			// The old element is detached before the new one is attached, so the mediator never
			// forwards changes from both.
			if (e.OldElement != null)
			{
				// Unsubscribe from event handlers and cleanup any resources
				if (this._mediator != null)
				{
					this._mediator.XamarinFormElement = null;
				}
			}

			if (e.NewElement != null)
			{
				// The mediator is created lazily on the first non-null element and then reused;
				// Control is always set by this point.
				if (this._mediator == null)
				{
					this._mediator = new ScaleLegendMediator<ScaleLegend, Infragistics.Controls.Charts.ScaleLegend>(Control);
				}

				// Configure the control and subscribe to event handlers
				this._mediator.XamarinFormElement = e.NewElement;

			}
		}
	}
}
