using System.Collections;
using System.Collections.Generic;
using Infragistics.Controls.Charts;
using Infragistics.Drawing;
using Infragistics.Portable.Core.Localization;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Runtime.Implementation;
using Infragistics.Controls.Charts.Util;
using Infragistics.Controls;
using Xamarin.Forms;
using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
	[TSWidgetIncludeDependsAttribute("System.Collections.Generic.IList`1")]
	public class CategoryAngleAxis : CategoryAxisBase
	{
		/// <summary>
		/// Runs the registration once, before this type is first used.
		/// </summary>
		static CategoryAngleAxis()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		#region ActualInterval

		/// <summary>
		/// Provides a read-only bindable property for the ActualInterval
		/// </summary>
		internal static readonly BindablePropertyKey ActualIntervalPropertyKey =
				BindableProperty.CreateReadOnly(
				"ActualInterval",
				typeof(double),
				typeof(CategoryAngleAxis),
				default(double),
				BindingMode.OneWayToSource,
				null,
				null,
				null, null);

		/// <summary>
		/// Identifies the ActualInterval read-only bindable property
		/// </summary>
		public static readonly BindableProperty ActualIntervalProperty =
			ActualIntervalPropertyKey.BindableProperty;

		/// <summary>
		/// Read-only to callers; only code in this assembly can write it, through
		/// ActualIntervalPropertyKey. Default is 0.
		/// </summary>
		public double ActualInterval
		{
			get { return (double)GetValue(ActualIntervalProperty); }
			internal set { this.SetValue(ActualIntervalPropertyKey, value); }
		}
		#endregion

		#region ActualMinorInterval

		/// <summary>
		/// Provides a read-only bindable property for the ActualMinorInterval
		/// </summary>
		internal static readonly BindablePropertyKey ActualMinorIntervalPropertyKey =
				BindableProperty.CreateReadOnly(
				"ActualMinorInterval",
				typeof(double),
				typeof(CategoryAngleAxis),
				default(double),
				BindingMode.OneWayToSource,
				null,
				null,
				null, null);

		/// <summary>
		/// Identifies the ActualMinorInterval read-only bindable property
		/// </summary>
		public static readonly BindableProperty ActualMinorIntervalProperty =
			ActualMinorIntervalPropertyKey.BindableProperty;

		/// <summary>
		/// Same read-only pattern as ActualInterval; default is 0.
		/// </summary>
		public double ActualMinorInterval
		{
			get { return (double)GetValue(ActualMinorIntervalProperty); }
			internal set { this.SetValue(ActualMinorIntervalPropertyKey, value); }
		}
		#endregion

		#region Interval

		/// <summary>
		/// Default is NaN, so test it with double.IsNaN, since any comparison with NaN is false.
		/// The validator accepts every value and only records, through MarkHasValue, that the
		/// property was assigned.
		/// </summary>
		public static readonly BindableProperty IntervalProperty =
			BindableProperty.Create("Interval",
			typeof(double),
			typeof(CategoryAngleAxis),
			double.NaN,
			BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((CategoryAngleAxis)o).MarkHasValue("Interval");
					return true;
				}, propertyChanged: null);

		public double Interval
		{
			get
			{
				return (double)GetValue(IntervalProperty);
			}
			set
			{
				SetValue(IntervalProperty, value);
			}
		}
		#endregion

		/// <summary>
		/// The as-cast gives null when the base implementation is missing or of another type; the
		/// methods below check for that.
		/// </summary>
		internal ICategoryAngleAxisImplementation Implementation { get { return base.Implementation as ICategoryAngleAxisImplementation; } }

		#region MinorInterval

		/// <summary>
		/// Same NaN default and assignment tracking as Interval.
		/// </summary>
		public static readonly BindableProperty MinorIntervalProperty =
			BindableProperty.Create("MinorInterval",
			typeof(double),
			typeof(CategoryAngleAxis),
			double.NaN,
			BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((CategoryAngleAxis)o).MarkHasValue("MinorInterval");
					return true;
				}, propertyChanged: null);

		public double MinorInterval
		{
			get
			{
				return (double)GetValue(MinorIntervalProperty);
			}
			set
			{
				SetValue(MinorIntervalProperty, value);
			}
		}
		#endregion

		#region StartAngleOffset

		/// <summary>
		/// Defaults to 0; no range is enforced, so any double, including negative values or NaN, is
		/// accepted.
		/// </summary>
		public static readonly BindableProperty StartAngleOffsetProperty =
			BindableProperty.Create("StartAngleOffset",
			typeof(double),
			typeof(CategoryAngleAxis),
			0d,
			BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((CategoryAngleAxis)o).MarkHasValue("StartAngleOffset");
					return true;
				}, propertyChanged: null);

		public double StartAngleOffset
		{
			get
			{
				return (double)GetValue(StartAngleOffsetProperty);
			}
			set
			{
				SetValue(StartAngleOffsetProperty, value);
			}
		}
		#endregion

		/// <summary>
		/// Scales the specified angle in squarenes mode.
		/// </summary>
		/// <returns>Returns the angle on the spiral that should be used to render the point.</returns>
		/// <param name="unscaledAngle">The unscaled angle.</param>
		public double GetScaledAngle(double unscaledAngle)
		{
			if (Implementation != null)
			{
				return Implementation.GetScaledAngle(unscaledAngle);
			}

			// Without an implementation the result is 0, which cannot be told apart from a real
			// angle of 0.
			return 0d;
		}

		/// <summary>
		/// Converts angle scaled in squarenes mode to the normalized angle on the square.
		/// </summary>
		/// <returns>Returns angle on square that corresponds to the given scaled angle.</returns>
		/// <param name="scaledAngle">The scaled angle.</param>
		public double GetUnscaledAngle(double scaledAngle)
		{
			if (Implementation != null)
			{
				return Implementation.GetUnscaledAngle(scaledAngle);
			}

			// Same 0 fallback as GetScaledAngle.
			return 0d;
		}

		/// <summary>
		/// Reinitialize the implementation after the external object has cleared it out.
		/// </summary>
		/// <param name="newImpl">Impl parameter</param>
		internal override void InitializeImplementation(IAxisImplementation newImpl)
		{
			// The cast throws InvalidCastException for any other axis implementation; null passes
			// through the cast.
			base.InitializeImplementation((ICategoryAngleAxisImplementation)newImpl);
		}
	} // Infragistics.XamarinForms.Controls.Charts.CategoryAngleAxis
} // Infragistics.XamarinForms.Controls.Charts
