using Android.Content;
using Xamarin.Forms.Platform.Android;
using NativeView = Infragistics.Controls.Charts.CategoryChartView;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Android renderer of XamCategoryChart: a native CategoryChartView, kept in step with the element by one mediator.
	/// </summary>
	internal class XamCategoryChartRenderer : ViewRenderer<XamCategoryChart, NativeView>, Infragistics.XamarinForms.Controls.IControlRenderer
	{
		private XamCategoryChartMediator<XamCategoryChart, NativeView> _mediator;

		static XamCategoryChartRenderer()
		{
			Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
		}

		public XamCategoryChartRenderer(Context context) : base(context)
		{
		}

		object Infragistics.XamarinForms.Controls.IControlRenderer.Control { get { return this.Control; } }

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (_mediator != null)
			{
				_mediator.XamarinFormElement = null;
			}
		}

		protected override void OnElementChanged(ElementChangedEventArgs<XamCategoryChart> e)
		{
			base.OnElementChanged(e);

			if (this.Control == null)
			{
				this.SetNativeControl(new NativeView(this.Context));
				this.UpdateBackgroundColor();
			}

			if (e.OldElement != null && _mediator != null)
			{
				_mediator.XamarinFormElement = null;
			}

			if (e.NewElement != null)
			{
				if (_mediator == null)
				{
					_mediator = new XamCategoryChartMediator<XamCategoryChart, NativeView>(this.Control);
				}
				_mediator.XamarinFormElement = e.NewElement;
			}
		}

		protected override void UpdateBackgroundColor()
		{
			this.SetBackgroundColor(global::Android.Graphics.Color.Transparent);
			if (Control != null && Element.BackgroundColor != Xamarin.Forms.Color.Default)
			{
				Control.SetBackgroundColor(Element.BackgroundColor.ToAndroid());
			}
		}
	}
}
