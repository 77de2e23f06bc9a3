using Infragistics.XamarinForms.Controls;
using Xamarin.Forms.Platform.Android;
using Android.Content;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// XamSparkline's Android renderer: it shows the element as 015's SparklineView and hands the
	/// element to one mediator, which passes the element's properties and items on to the view.
	/// </summary>
	internal class XamSparklineRenderer : ViewRenderer<XamSparkline, global::Infragistics.Controls.Charts.SparklineView>, IControlRenderer
	{
		/// <summary>
		/// Runs once per type, before any sparkline is created.
		/// </summary>
		static XamSparklineRenderer()
		{
			SparklineXfRendererExternalObjectRegistration.Init();
		}
		private XamSparklineMediator<XamSparkline, global::Infragistics.Controls.Charts.SparklineView> _mediator;

		public XamSparklineRenderer(Context context) : base(context)
		{
		}

		object IControlRenderer.Control { get { return this.Control; } }

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			// Clearing the element unhooks the mediator, so the disposed renderer stops following
			// the page element.
			if (this._mediator != null)
			{
				this._mediator.XamarinFormElement = null;
			}
		}

		protected override void OnElementChanged(ElementChangedEventArgs<XamSparkline> e)
		{
			base.OnElementChanged(e);

			if (this.Control == null)
			{
				this.SetNativeControl(new global::Infragistics.Controls.Charts.SparklineView(this.Context));
			}
			// The mediator leaves the old element before it takes the new one.
			if (e.OldElement != null && this._mediator != null)
			{
				this._mediator.XamarinFormElement = null;
			}

			if (e.NewElement != null)
			{
				// One mediator per renderer, bound to the view made above; later element changes
				// only swap the element it follows.
				if (this._mediator == null)
				{
					this._mediator = new XamSparklineMediator<XamSparkline, global::Infragistics.Controls.Charts.SparklineView>(this.Control);
				}

				this._mediator.XamarinFormElement = e.NewElement;
			}
		}
	}
}
