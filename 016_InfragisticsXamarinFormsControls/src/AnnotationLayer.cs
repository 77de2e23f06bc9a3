/*
 * Declares the bindable settings of an abstract chart layer type as Xamarin.Forms properties, each
 * backed by a static BindableProperty and read or written through a typed CLR wrapper. Every
 * property has a validateValue callback that never rejects a value: it calls MarkHasValue with the
 * property name and returns true, so setting a value also records that it was set. All five
 * properties bind two-way by default. The static constructor runs a renderer registration call
 * once, before the type is first used.
 */
using Xamarin.Forms;
namespace Infragistics.XamarinForms.Controls.Charts
{
	public abstract class AnnotationLayer
		: Series
	{
		/// <summary>
		/// The default is default(Point), which is (0,0); because the callback returns true, no
		/// incoming value is ever refused.
		/// </summary>
		public static readonly BindableProperty CursorPositionProperty = BindableProperty.Create(
			"CursorPosition", typeof(Point), typeof(AnnotationLayer), default(Point), BindingMode.TwoWay,
			validateValue: (o, v) =>
			{
				((AnnotationLayer)o).MarkHasValue("CursorPosition");
				return true;
			});

		/// <summary>
		/// This defaults to true, unlike the other boolean properties here, which default to false.
		/// </summary>
		public static readonly BindableProperty IsDefaultCrosshairDisabledProperty = BindableProperty.Create(
			"IsDefaultCrosshairDisabled", typeof(bool), typeof(AnnotationLayer), true, BindingMode.TwoWay,
			validateValue: (o, v) =>
			{
				((AnnotationLayer)o).MarkHasValue("IsDefaultCrosshairDisabled");
				return true;
			});

		public static readonly BindableProperty ShouldRenderAsOverlayProperty = BindableProperty.Create(
			"ShouldRenderAsOverlay", typeof(bool), typeof(AnnotationLayer), false, BindingMode.TwoWay,
			validateValue: (o, v) =>
			{
				((AnnotationLayer)o).MarkHasValue("ShouldRenderAsOverlay");
				return true;
			});

		public static readonly BindableProperty UseIndexProperty = BindableProperty.Create(
			"UseIndex", typeof(bool), typeof(AnnotationLayer), false, BindingMode.TwoWay,
			validateValue: (o, v) =>
			{
				((AnnotationLayer)o).MarkHasValue("UseIndex");
				return true;
			});

		public static readonly BindableProperty UseLegendProperty = BindableProperty.Create(
			"UseLegend", typeof(bool), typeof(AnnotationLayer), false, BindingMode.TwoWay,
			validateValue: (o, v) =>
			{
				((AnnotationLayer)o).MarkHasValue("UseLegend");
				return true;
			});

		public AnnotationLayer()
		{
		}

		static AnnotationLayer()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		public Point CursorPosition
		{
			get
			{
				// GetValue returns object, so the cast unboxes the stored Point, which is the
				// default when nothing was set.
				return (Point)this.GetValue(CursorPositionProperty);
			}
			set
			{
				this.SetValue(CursorPositionProperty, value);
			}
		}

		public bool IsDefaultCrosshairDisabled
		{
			get
			{
				return (bool)this.GetValue(IsDefaultCrosshairDisabledProperty);
			}
			set
			{
				this.SetValue(IsDefaultCrosshairDisabledProperty, value);
			}
		}

		public bool ShouldRenderAsOverlay
		{
			get
			{
				return (bool)this.GetValue(ShouldRenderAsOverlayProperty);
			}
			set
			{
				this.SetValue(ShouldRenderAsOverlayProperty, value);
			}
		}

		public bool UseIndex
		{
			get
			{
				return (bool)this.GetValue(UseIndexProperty);
			}
			set
			{
				this.SetValue(UseIndexProperty, value);
			}
		}

		public bool UseLegend
		{
			get
			{
				return (bool)this.GetValue(UseLegendProperty);
			}
			set
			{
				this.SetValue(UseLegendProperty, value);
			}
		}
	}
}
