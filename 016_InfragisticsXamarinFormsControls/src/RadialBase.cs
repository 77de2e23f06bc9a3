/*
 * Abstract base for radial marker series. It exposes two bindable axis properties and forwards
 * geometry queries to an implementation object. Setting AngleAxis or ValueAxis passes through a
 * validation callback that records the property name with MarkHasValue and accepts the value. Each
 * public query method first checks Implementation, which is the base implementation cast to
 * IRadialBaseImplementation. It returns 0 when that is null, so a call made before an
 * implementation is attached yields zero instead of throwing. InitializeImplementation casts the
 * incoming object, so an implementation of another type fails there with InvalidCastException.
 */
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Component;
using Infragistics.Portable.Component.Util;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public abstract class RadialBase : MarkerSeries
	{
		/// <summary>
		/// The sixth argument is the validateValue delegate. It always returns true, so no axis is
		/// rejected. Its only effect is the MarkHasValue call, made each time a value is validated
		/// on set.
		/// </summary>
		public static readonly BindableProperty AngleAxisProperty = BindableProperty.Create("AngleAxis",
			typeof(CategoryAngleAxis), typeof(RadialBase), default(CategoryAngleAxis),
			BindingMode.OneWay,
			(o, v) => { ((RadialBase)o).MarkHasValue("AngleAxis"); return true; });
		[Infragistics.Portable.Runtime.JsonAPITreatAsRef]
		[Infragistics.Portable.Runtime.TSWidgetNameBindingAttribute("bindAxes:axes:Ig*AxisComponent")]
		public CategoryAngleAxis AngleAxis
		{
			get { return (CategoryAngleAxis)GetValue(AngleAxisProperty); }
			set { SetValue(AngleAxisProperty, value); }
		}

		public static readonly BindableProperty ValueAxisProperty = BindableProperty.Create("ValueAxis",
			typeof(NumericRadiusAxis), typeof(RadialBase), default(NumericRadiusAxis),
			BindingMode.OneWay,
			(o, v) => { ((RadialBase)o).MarkHasValue("ValueAxis"); return true; });
		[Infragistics.Portable.Runtime.JsonAPITreatAsRef]
		[Infragistics.Portable.Runtime.TSWidgetNameBindingAttribute("bindAxes:axes:Ig*AxisComponent")]
		public NumericRadiusAxis ValueAxis
		{
			get { return (NumericRadiusAxis)GetValue(ValueAxisProperty); }
			set { SetValue(ValueAxisProperty, value); }
		}

		/// <summary>
		/// Runs the renderer registration Init before this type or any derived type is first used.
		/// </summary>
		static RadialBase()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
		internal RadialBase() : base() { }
		/// <summary>
		/// The new modifier hides the base property with a typed view. The cast holds because
		/// InitializeImplementation only accepts IRadialBaseImplementation objects.
		/// </summary>
		internal new IRadialBaseImplementation Implementation { get { return (IRadialBaseImplementation)base.Implementation; } }

		/// <summary>
		/// Returns 0 with no implementation attached, which is indistinguishable from a real angle
		/// of 0.
		/// </summary>
		public double GetAngleFromWorld(Point world)
		{
			if (Implementation != null)
			{
				return Implementation.GetAngleFromWorld(world);
			}

			return default(double);
		}
		public double GetCategoryWidth()
		{
			if (Implementation != null)
			{
				return Implementation.GetCategoryWidth();
			}

			return default(double);
		}
		public double GetExactItemIndex(Point world)
		{
			if (Implementation != null)
			{
				return Implementation.GetExactItemIndex(world);
			}

			return default(double);
		}
		public double GetOffsetValue()
		{
			if (Implementation != null)
			{
				return Implementation.GetOffsetValue();
			}

			return default(double);
		}

		internal override void InitializeImplementation(ISeriesImplementation newImpl)
		{
			base.InitializeImplementation((IRadialBaseImplementation)newImpl);
		}
	}
}
