/*
 * Hosts a native Android RadialGaugeView as the on-screen form of a Xamarin.Forms XamRadialGauge.
 * When the element changes, the renderer creates the native view once, then points a single reused
 * mediator at the new element after detaching the old one. Dispose detaches the element too.
 * Background colour is applied to the native view, not the renderer.
 */
using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Gauges;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using XFView = Xamarin.Forms.View;
using AndroidView = Android.Views.View;
using Infragistics.XamarinForms.Controls.DataVisualization.Shared;
using Infragistics.XamarinForms.Controls.DataVisualization;
using Infragistics.Controls;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts.Extended;
using Infragistics.Controls.Charts.UWP;
using Infragistics.Controls.Charts.UWP.Util;
using Infragistics.Controls.Charts.UWP.Extended;
using Infragistics.XamarinForms.Controls.Shared;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Infragistics.XamarinForms.Controls.Charts;
using Infragistics.XamarinForms.Controls.Charts.Util;
using Infragistics.XamarinForms.Controls.Charts.Extended;
using Infragistics.XamarinForms.Controls.DataVisualization.Toolbar;
using Infragistics.XamarinForms.Controls.Gauges.Util;
namespace Infragistics.XamarinForms.Controls.Gauges
{
	internal class XamRadialGaugeRenderer : ViewRenderer<XamRadialGauge, global::Infragistics.Controls.Gauges.RadialGaugeView>, IControlRenderer
	{
		static XamRadialGaugeRenderer()
		{
			// Runs once per type, before any renderer instance is built.
			GaugeXfRendererExternalObjectRegistration.Init();
		}
		/// <summary>
		/// Created lazily and kept across element changes, so it stays bound to the first native
		/// control.
		/// </summary>
		private XamRadialGaugeMediator<XamRadialGauge, global::Infragistics.Controls.Gauges.RadialGaugeView> _mediator;

		object IControlRenderer.Control { get { return this.Control; } }

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (this._mediator != null)
			{
				this._mediator.XamarinFormElement = null;
			}
		}

		private void OnControlCreated()
		{
			this.UpdateBackgroundColor();
		}

		protected override void OnElementChanged(ElementChangedEventArgs<XamRadialGauge> e)
		{
			base.OnElementChanged(e);

			if (this.Control == null)
			{
				// instantiate the native control and assign it to the Control property with 
				// the SetNativeControl() method 
				global::Infragistics.Controls.Gauges.RadialGaugeView xf = new global::Infragistics.Controls.Gauges.RadialGaugeView(this.Context);
				// Control is set here, so OnControlCreated can pass UpdateBackgroundColor's null
				// check.
				this.SetNativeControl(xf);

				OnControlCreated();
			}
			// Clearing the old element first keeps the mediator linked to only one element at a
			// time.
			if (e.OldElement != null && this._mediator != null)
			{
				this._mediator.XamarinFormElement = null;
			}

			if (e.NewElement != null)
			{
				if (this._mediator == null)
				{
					// Control is never null here, because the block above created it.
					this._mediator = new XamRadialGaugeMediator<XamRadialGauge, global::Infragistics.Controls.Gauges.RadialGaugeView>(this.Control);
				}

				this._mediator.XamarinFormElement = e.NewElement;
			}
		}

		protected override void UpdateBackgroundColor()
		{
			this.SetBackgroundColor(Android.Graphics.Color.Transparent);

			// With a default colour, the native view keeps its own background under the
			// transparent renderer.
			if (this.Control != null && Element.BackgroundColor != Xamarin.Forms.Color.Default)
			{
				this.Control.SetBackgroundColor(Element.BackgroundColor.ToAndroid());
			}
		}
	}
}
