using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms.Controls.Charts;
using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Framework;
using Graphics = Android.Graphics;
using Content = Android.Content;
using Views = Android.Views;
using Widget = Android.Widget;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Represents an Android Native version of <see cref="XamDoughnutChart"/>.
    /// </summary>
    internal class XamDoughnutChartRenderer : Xamarin.Forms.Platform.Android.ViewRenderer<XamDoughnutChart, DoughnutChartView>, IControlRenderer
    {
        static XamDoughnutChartRenderer()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
        }

        /// <summary>
        /// One mediator per renderer, bound to the single native view created below; it is reused
        /// when the element changes.
        /// </summary>
        private XamDoughnutChartMediator<XamDoughnutChart, DoughnutChartView> _mediator;

        object IControlRenderer.Control { get { return this.Control; } }

        /// <summary>
        /// Called when the renderer is being disposed.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected override void Dispose(bool disposing)
        {
            // The mediator is detached after base disposal, which unhooks its handlers and
            // releases the element's native view.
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

        /// <summary>
        /// Called when the element is changed.
        /// </summary>
        /// <param name="e">The <see cref="Xamarin.Forms.Platform.Android.ElementChangedEventArgs{XamDoughnutChart}"/> instance containing the event data.</param>
        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<XamDoughnutChart> e)
        {
            base.OnElementChanged(e);
            if (this.Control == null)
            {
                // The native view is created once on first attach and kept for later element
                // changes.
                var pView = new DoughnutChartView(this.Context);
                SetNativeControl(pView);
                OnControlCreated();
            }

            //If we have an old element (and wer have a mediator) we need to clear it out
            if (e.OldElement != null)
            {
                if (this._mediator != null)
                {
                    // The old element is detached before the new one is attached, so the old
                    // element loses its native link and handlers before the new element claims the
                    // view.
                    this._mediator.XamarinFormElement = null;
                }
            }

            //If we have a new element, we need to set the mediator
            if (e.NewElement != null)
            {
                if (this._mediator == null)
                {
                    this._mediator = new XamDoughnutChartMediator<XamDoughnutChart, DoughnutChartView>(this.Control);
                }
                this._mediator.XamarinFormElement = e.NewElement;
            }
        }

        /// <summary>
        /// Updates the control appearance to reflect the current state of Background Color.
        /// </summary>
        protected override void UpdateBackgroundColor()
        {
		    // The renderer itself stays transparent and the chart view gets the colour;
		    // Color.Default leaves the chart view's own background unchanged.
		    this.SetBackgroundColor(Android.Graphics.Color.Transparent);
            if (this.Control != null && this.Element.BackgroundColor != Xamarin.Forms.Color.Default)
            {
                this.Control.SetBackgroundColor(Xamarin.Forms.Platform.Android.ColorExtensions.ToAndroid(this.Element.BackgroundColor));
            }
        }
    }
}
