using global::Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// (for internal use) Renders a XamarinForms.Controls.ItemLegend within native views
    /// </summary>
    internal class ItemLegendRenderer : ViewRenderer<ItemLegend, Infragistics.Controls.Charts.ItemLegend>, IControlRenderer
    {
        #region Members

        /// <summary>
        /// One mediator per renderer, created on the first non-null element and then reused for
        /// every later element; it is bound to the native control that exists at creation time.
        /// </summary>
        private ItemLegendMediator<ItemLegend, Infragistics.Controls.Charts.ItemLegend> _mediator = null;

        #endregion

        #region Overrides

        /// <summary>
        /// Updates the control with the element's background color.
        /// </summary>
        protected override void UpdateBackgroundColor()
        {
            // The renderer's own view stays transparent so that only the native legend shows a
            // colour.
            this.SetBackgroundColor(global::Android.Graphics.Color.Transparent);

            if (Control != null)
            {
                // With the default colour the native control keeps whatever background it already
                // has, because nothing is applied.
                if (Element.BackgroundColor != Xamarin.Forms.Color.Default)
                {
                    Control.SetBackgroundColor(Element.BackgroundColor.ToAndroid());
                }
            }
        }

        /// <summary>
        /// Static constructor for the renderer.
        /// </summary>
        static ItemLegendRenderer()
        {
            // Runs once per process, before the first ItemLegendRenderer is used.
            DataChartXfRendererExternalObjectRegistration.Init();
        }

        #endregion

        /// <summary>
        /// Returns the native control.
        /// </summary>
        object IControlRenderer.Control
        {
            get
            {
                return this.Control;
            }
        }

        /// <summary>
        /// Disposes the item legend renderer, breaks the reference to it in the mediator to make sure the mediator won't try to properly cleanup after it.
        /// This is neccessary in cases where the legend (renderer) is repackaged, in which case the Element is disconnected from the Control, so when the Element
        /// eventually gets garbage collected, disposing it won't call the mediator since it properly cleans up after itself and has no reference to the renderer anymore.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The mediator is only detached here, never replaced, so a later element change on
            // this renderer would reuse it.
            base.Dispose(disposing);

            // Since the Element gets disconnected from the Control, the XamarinFormElement property won't be set to null automatically, so explicitly set
            // it to null to cleanup any handlers registered on the Element.
            if (_mediator != null)
            {
                // Setting the element to null is what removes the handlers on the element; without
                // it the element would keep the mediator alive after disposal.
                _mediator.XamarinFormElement = null;
            }
        }

        #region Event handlers

        /// <summary>
        /// Runs only when the native control is first created, not on later element changes, so the
        /// initial background is applied once here.
        /// </summary>
        private void OnControlCreated()
        {
            UpdateBackgroundColor();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates a new native item legend control if it doesn't already exist, and associates it with the element.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnElementChanged(ElementChangedEventArgs<ItemLegend> e)
        {
            base.OnElementChanged(e);

            // The native control is created once and survives element swaps; Control is set before
            // the mediator below is built, which needs it.
            if (Control == null)
            {
                Infragistics.Controls.Charts.ItemLegend nativeItemLegend = new Infragistics.Controls.Charts.ItemLegend(this.Context);
                SetNativeControl(nativeItemLegend);
                OnControlCreated();
            }

            // Handle disconnecting the old element (if the same renderer is reused for a different element).
            if (e.OldElement != null)
            {
                // The old element is detached before the new one is attached, so two elements
                // never share the mediator's handlers.
                if (_mediator != null)
                {
                    _mediator.XamarinFormElement = null;
                }
            }

            // Connect the new element with a mediator
            if (e.NewElement != null)
            {
                if (_mediator == null)
                {
                    _mediator = new ItemLegendMediator<ItemLegend, Infragistics.Controls.Charts.ItemLegend>(this.Control);
                }

                // Assigning the same element again still goes through the setter, so the mediator
                // sees every element change.
                _mediator.XamarinFormElement = e.NewElement;
            }
        }

        #endregion
    }
}
