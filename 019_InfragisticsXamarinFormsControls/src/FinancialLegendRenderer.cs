/*
 * An Android renderer that creates a native financial legend view for a Xamarin.Forms
 * FinancialLegend and links the two through a single FinancialLegendMediator. Each renderer
 * creates the native view and the mediator once and then reuses them. When the forms element
 * changes, the mediator is unhooked from the old element and pointed at the new one. Disposal
 * unhooks the mediator from its forms element so that it no longer holds a reference to it.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System;
	using Infragistics;
	using Infragistics.Controls.Charts;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts.Internal;
	using Infragistics.Core.Layouts;
	using Infragistics.Core.Primitives;
	using Infragistics.Core.Charts;
	using Infragistics.XamarinForms.Controls.Layouts;
	using Infragistics.XamarinForms.DataVisualization;


	using Xamarin.Forms;
	using Xamarin.Forms.Platform.Android;
	using Xamarin.Forms.Internals;

	using global::Android.Content;
	using global::Android.OS;
	using global::Android.Runtime;
	using global::Android.Views;
	using global::Android.Widget;
	using global::Android.Graphics;

    // This is the Android counterpart for Infragistics.Controls.Charts.FinancialLegend
    /// <summary>
    /// Renderer for FinancialLegend on android.
    /// </summary>
    internal class FinancialLegendRenderer 
        : ViewRenderer<FinancialLegend, Infragistics.Controls.Charts.FinancialLegend>, IControlRenderer
    {
        /// <summary>
        /// Created on the first non-null NewElement and never replaced afterwards. It wraps the
        /// native view that existed when it was constructed.
        /// </summary>
        FinancialLegendMediator<FinancialLegend, Infragistics.Controls.Charts.FinancialLegend> _mediator;

        /// <summary>
        /// Runs once, before the first renderer is created, so the registration is done before any
        /// native legend exists.
        /// </summary>
        static FinancialLegendRenderer()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
        }

        /// <summary>
        /// Exposes the native legend view through IControlRenderer as a plain object.
        /// </summary>
        object IControlRenderer.Control
        {
            get
            {
                return this.Control;
            }
        }

        protected override void Dispose (bool disposing)
        {
            base.Dispose (disposing);
            
            // The mediator is null if no element was ever set, and then there is nothing to
            // unhook. The check does not depend on the disposing flag.
            if (this._mediator != null)
            {
                // Set to null now that we know Dispose was either explicity called by user, or by finalizer.
                // This breaks the lazy list item container -> dependencyObject chain, that keeps user data blocked.  
                this._mediator.XamarinFormElement = null;
            }
        }

        protected override void OnElementChanged (Xamarin.Forms.Platform.Android.ElementChangedEventArgs<FinancialLegend> e)
        {
            base.OnElementChanged (e);

            // The native view is built only when none exists yet, using the renderer's Android
            // Context. Later element changes reuse it.
            if (this.Control == null)
            {
                global::Infragistics.Controls.Charts.FinancialLegend nativeControl = new global::Infragistics.Controls.Charts.FinancialLegend(this.Context);
                
                this.SetNativeControl (nativeControl);
            }

            // The old element is unhooked first, so a change to a null NewElement leaves the
            // mediator with no forms element at all.
            if (e.OldElement != null && this._mediator != null)
            {
                this._mediator.XamarinFormElement = null;
            }

            if (e.NewElement != null)
            {
                // The mediator wraps this.Control, which the block above has just ensured is set.
                if (this._mediator == null)
                {
                    this._mediator = new FinancialLegendMediator<FinancialLegend, Infragistics.Controls.Charts.FinancialLegend>(this.Control);
                }

                this._mediator.XamarinFormElement = e.NewElement;
            }
        }
    }
}
