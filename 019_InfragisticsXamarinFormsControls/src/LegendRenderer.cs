using global::Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// (for internal use) Renders a XamarinForms.Controls.Legend within native views
    /// </summary>
    internal class LegendRenderer : ViewRenderer<Legend, Infragistics.Controls.Charts.Legend>, IControlRenderer
    {
        #region Members

        /// <summary>
        /// Created on the first non-null element and reused afterwards, always wrapping the native
        /// control that existed at that point.
        /// </summary>
        private LegendMediator _mediator = null;

        #endregion

        #region Overrides

        /// <summary>
        /// Updates the control with the element's background color.
        /// </summary>
        protected override void UpdateBackgroundColor()
        {
            // The renderer view is kept transparent; any colour is painted on the native legend
            // only.
            this.SetBackgroundColor(global::Android.Graphics.Color.Transparent);

            if (Control != null)
            {
                // The default colour leaves the native background untouched rather than clearing
                // it.
                if (Element.BackgroundColor != Xamarin.Forms.Color.Default)
                {
                    Control.SetBackgroundColor(Element.BackgroundColor.ToAndroid());
                }
            }
        }

        /// <summary>
        /// Static constructor for the renderer.
        /// </summary>
        static LegendRenderer()
        {
            // Runs once per process, before the first LegendRenderer is used.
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
        /// Disposes the legend renderer, breaks the reference to it in the mediator to make sure the mediator won't try to properly cleanup after it.
        /// This is neccessary in cases where the legend (renderer) is repackaged, in which case the Element is disconnected from the Control, so when the Element
        /// eventually gets garbage collected, disposing it won't call the mediator since it properly cleans up after itself and has no reference to the renderer anymore.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Since the Element gets disconnected from the Control, the XamarinFormElement property won't be set to null automatically, so explicitly set
            // it to null to cleanup any handlers registered on the Element.
            if (_mediator != null)
            {
                // Clearing the element here removes the handlers on the element, which would
                // otherwise keep referring to the mediator after disposal.
                _mediator.XamarinFormElement = null;
            }
        }

        #region Event handlers

        private void OnControlCreated()
        {
            // Only reached on the first native control creation, so the background colour is not
            // reapplied when the element is swapped.
            UpdateBackgroundColor();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates a new native legend control if it doesn't already exist, and associates it with the element.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnElementChanged(ElementChangedEventArgs<Legend> e)
        {
            base.OnElementChanged(e);

            // Only one native legend per renderer; it must exist before the mediator is
            // constructed below.
            if (Control == null)
            {
                Infragistics.Controls.Charts.Legend nativeLegend = new Infragistics.Controls.Charts.Legend(this.Context);
                SetNativeControl(nativeLegend);
                OnControlCreated();
            }

            // Handle disconnecting the old element (if the same renderer is reused for a different element).
            if (e.OldElement != null)
            {
                if (_mediator != null)
                {
                    // Detach first so that the previous element's handlers are removed before the
                    // mediator takes the new one.
                    _mediator.XamarinFormElement = null;
                }
            }

            // Connect the new element with a mediator
            if (e.NewElement != null)
            {
                if (_mediator == null)
                {
                    _mediator = new LegendMediator(this.Control);
                }

                // Reassigning always goes through the setter, even for a reused mediator.
                _mediator.XamarinFormElement = e.NewElement;
            }
        }
        #endregion
    }
}
