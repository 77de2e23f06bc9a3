/*
 * Android renderer for the data chart. The first time an element arrives it creates the native
 * chart view, and it keeps one mediator that is moved from element to element by setting
 * XamarinFormElement. A static constructor runs the external-object registration before the first
 * instance is created. The renderer's own background is always transparent, and the native view
 * takes the Forms color unless that color is the default.
 */
using NativeView = Infragistics.Controls.Charts.DataChartView;
using FormsView = Infragistics.XamarinForms.Controls.Charts.XamDataChart;
using NativeRenderer = Xamarin.Forms.Platform.Android.ViewRenderer<Infragistics.XamarinForms.Controls.Charts.XamDataChart, Infragistics.Controls.Charts.DataChartView>;
using Android.Runtime;
using Android.Content;
using Xamarin.Forms.Platform.Android;
using Infragistics.XamarinForms.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
#region Class Definition
	internal class XamDataChartRenderer : NativeRenderer, Infragistics.XamarinForms.Controls.IControlRenderer
	{
		/// <summary>
		/// Created once, on the first non-null element, and bound to this.Control; later elements
		/// only replace its XamarinFormElement.
		/// </summary>
		private XamDataChartMediator<XamDataChart, NativeView> _mediator;

		#region Constructor


		static XamDataChartRenderer()
		{
			Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
		}


		#endregion // Constructor

		#region Protected/Internal Methods

		object Infragistics.XamarinForms.Controls.IControlRenderer.Control { get { return this.Control; } }

        /// <summary>
        /// Base disposal runs first, and then the mediator's element is cleared.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if(_mediator != null)
            {
                _mediator.XamarinFormElement = null;
            }
        }


		private void OnControlCreated()
		{
            UpdateBackgroundColor();
		}

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<XamDataChart> e)
		{
			base.OnElementChanged(e);

			// Instantiate the native control and assign it to the Control property with
			// the SetNativeControl method
			if (this.Control == null)
			{
				
				// The native view must exist before the mediator is built below, because the
				// mediator's constructor takes this.Control.
				var nativeValue = new NativeView( this.Context );
				this.SetNativeControl( nativeValue );

				OnControlCreated();
			}

			// The old element is detached from the mediator before any new element is attached.
			if(e.OldElement != null)
            {
                if (_mediator != null)
                {
                    _mediator.XamarinFormElement = null;
                }
                
            }



			if ( e.NewElement != null )
			{
                if (_mediator == null)
                {
                    _mediator = new XamDataChartMediator<XamDataChart, NativeView>(this.Control);
                }
                _mediator.XamarinFormElement = e.NewElement;
			}
		}

        /// <summary>
        /// The renderer view is always cleared to transparent. The native control gets the
        /// element's color only when that color differs from Color.Default, and nothing is applied
        /// before the control exists.
        /// </summary>
        protected override void UpdateBackgroundColor()
        {
            this.SetBackgroundColor(global::Android.Graphics.Color.Transparent);
            if (Control != null && Element.BackgroundColor != Xamarin.Forms.Color.Default)
            {
                Control.SetBackgroundColor(Element.BackgroundColor.ToAndroid());
            }
        }


		#endregion // Protected/Internal Methods
	}
	#endregion //Class Definition
}
