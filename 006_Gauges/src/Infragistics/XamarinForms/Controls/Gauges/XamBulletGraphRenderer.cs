/*
 * Shows a Xamarin.Forms bullet graph on Android by hosting a native BulletGraphView and letting a
 * mediator link the forms element to it. OnElementChanged creates the native view once, then
 * detaches the mediator from the old element and attaches it to the new one; Dispose also detaches
 * it.
 */
using Infragistics.XamarinForms.Main;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Infragistics.XamarinForms.Controls.Gauges;
using Infragistics.Controls.Gauges;
using Android.Graphics;

namespace Infragistics.XamarinForms.Controls.Gauges
{
    internal class XamBulletGraphRenderer : ViewRenderer<XamBulletGraph, BulletGraphView>, IControlRenderer
    {
        XamBulletGraphMediator<XamBulletGraph, BulletGraphView> _mediator;

        static XamBulletGraphRenderer()
        {
            // A static constructor runs once, before the first renderer instance is created, so
            // this registration precedes any rendering.
            GaugeXfRendererExternalObjectRegistration.Init();
        }

        #region IControlRenderer Implementation
        object IControlRenderer.Control { get { return this.Control; } }
        #endregion //IControlRenderer Implementation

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

        protected override void OnElementChanged(ElementChangedEventArgs<XamBulletGraph> e)
        {
            base.OnElementChanged(e);
            if (this.Control == null)
            {
                var control = new Infragistics.Controls.Gauges.BulletGraphView(this.Context);
                this.SetNativeControl(control);
                this.OnControlCreated();
            }
            // Detaching first keeps the mediator from staying linked to a replaced element.
            if (e.OldElement != null && this._mediator != null)
            {
                this._mediator.XamarinFormElement = null;
            }
            if (e.NewElement != null)
            {
                // The mediator is created once and reused for later elements, always bound to the
                // same native control.
                if (this._mediator == null)
                {
                    this._mediator = new XamBulletGraphMediator<XamBulletGraph, Infragistics.Controls.Gauges.BulletGraphView>(this.Control);
                }
                this._mediator.XamarinFormElement = e.NewElement;
            }
        }

        protected override void UpdateBackgroundColor()
        {
            // The renderer view stays transparent so only the native control paints a background.
            this.SetBackgroundColor(Android.Graphics.Color.Transparent);
            BulletGraphView control = this.Control;
            // Default means no color was set, so the control keeps its own background.
            if (control != null && this.Element.BackgroundColor != global::Xamarin.Forms.Color.Default)
            {
                control.SetBackgroundColor(this.Element.BackgroundColor.ToAndroid());
            }
        }
    }
}
