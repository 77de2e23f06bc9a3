/*
 * Renders a Xamarin.Forms linear gauge on Android by creating a native LinearGaugeView and handing
 * the Forms element to a mediator that links the two. The native view is built on the first
 * element change. The mediator is created once and then pointed at each new element. It is
 * detached from the element when the old element is replaced and when the renderer is disposed.
 */
using Infragistics.Controls.Gauges;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Infragistics.XamarinForms.Controls.Gauges
{
    // These should always match!
    using ChartControlType = LinearGaugeView;
    using RendererType = XamLinearGaugeRenderer;
    using XFControlType = XamLinearGauge;

    /// <summary>
    /// A Xamarin Forms visual element renderer to render a <see cref="XamLinearGauge"/> on Android.
    /// Data-binding is 2-ways and fully integrated. 
    /// </summary>
    internal class XamLinearGaugeRenderer : Xamarin.Forms.Platform.Android.ViewRenderer<XFControlType, ChartControlType>, IControlRenderer
    {
        /// <summary>
        /// Created lazily with the current native control and reused across element swaps.
        /// </summary>
        XamLinearGaugeMediator<XamLinearGauge, LinearGaugeView> _mediator;


        static XamLinearGaugeRenderer()
        {
            // Runs once per process, before the first renderer instance is constructed.
            GaugeXfRendererExternalObjectRegistration.Init();
        }


        object IControlRenderer.Control { get { return Control; } }


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (_mediator != null)
            {
                _mediator.XamarinFormElement = null;
            }
        }


        void OnControlCreated()
        {
            UpdateBackgroundColor();
        }


        protected override void OnElementChanged(ElementChangedEventArgs<XamLinearGauge> e)
        {
            base.OnElementChanged(e);

            // Control stays null only until SetNativeControl, so later element changes reuse the
            // same native view.
            if (Control == null)
            {
                LinearGaugeView chart = new LinearGaugeView(Context);


                SetNativeControl(chart);

                OnControlCreated();
            }

            if (e.OldElement != null)
            {
                // Detaching first keeps the mediator from acting for a replaced element.
                if (_mediator != null)
                {
                    _mediator.XamarinFormElement = null;
                }
            }

            if (e.NewElement != null)
            {
                if (_mediator == null)
                {
                    _mediator = new XamLinearGaugeMediator<XamLinearGauge, LinearGaugeView>(Control);
                }

                _mediator.XamarinFormElement = e.NewElement;
            }
        }


        protected override void UpdateBackgroundColor()
        {
            // The renderer's own view stays transparent, so only the gauge view shows a colour.
            SetBackgroundColor(Android.Graphics.Color.Transparent);


            // A Default colour leaves the gauge view's background untouched.
            if (
                Control != null 
                && Element.BackgroundColor != Color.Default)
            {
                Control.SetBackgroundColor(Element.BackgroundColor.ToAndroid());
            }
        }
    }
}
