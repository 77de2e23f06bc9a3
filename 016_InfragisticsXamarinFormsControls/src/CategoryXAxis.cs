using System.Runtime.CompilerServices;
using Infragistics.Portable.Runtime;
using Infragistics.Drawing;
using Xamarin.Forms;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// An X-Axis with allowing plotting of CategorySeries.
	/// </summary>
	public class CategoryXAxis : CategoryAxisBase
	{
		#region Members

		/// <summary>
		/// Runs once for this type, before first use, so the renderer registration precedes any
		/// axis creation. The static field initializers run before this body.
		/// </summary>
		static CategoryXAxis()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Identifies the ActualInterval read-only bindable property.
		/// </summary>
		internal static readonly BindablePropertyKey ActualIntervalPropertyKey = BindableProperty.CreateReadOnly("ActualInterval", 
			typeof(double), 
			typeof(CategoryXAxis), 
			(double)0d, 
			BindingMode.OneWayToSource, 
			null, 
			null, 
			null, 
			null, 
			null);

		/// <summary>
		/// Identifies the ActualInterval bindable property.
		/// </summary>
		public static readonly BindableProperty ActualIntervalProperty = ActualIntervalPropertyKey.BindableProperty;

		/// <summary>
		/// Identifies the ActualMinorInterval read-only bindable property.
		/// </summary>
		internal static readonly BindablePropertyKey ActualMinorIntervalPropertyKey = BindableProperty.CreateReadOnly("ActualMinorInterval", 
			typeof(double), 
			typeof(CategoryXAxis), 
			(double)0d, 
			BindingMode.OneWayToSource, 
			null, 
			null, 
			null, 
			null, 
			null);

		/// <summary>
		/// Identifies the ActualMinorInterval bindable property.
		/// </summary>
		public static readonly BindableProperty ActualMinorIntervalProperty = ActualMinorIntervalPropertyKey.BindableProperty;

		/// <summary>
		/// Identifies the Interval bindable property.
		/// </summary>
		public static readonly BindableProperty IntervalProperty = BindableProperty.Create("Interval", 
			typeof(double), 
			typeof(CategoryXAxis), 
			(double)double.NaN, 
			BindingMode.OneWay, 
			(BindableObject o, object v) => 
			{ 
				(o as CategoryXAxis).MarkHasValue("Interval");  
				// Accepts every value, NaN included. The callback only records that Interval was
				// set explicitly.
				return true;
			}, 
			null, 
			null, 
			null, 
			null);

		/// <summary>
		/// Identifies the MinorInterval bindable property.
		/// </summary>
		public static readonly BindableProperty MinorIntervalProperty = BindableProperty.Create("MinorInterval", 
			typeof(double), 
			typeof(CategoryXAxis), 
			(double)double.NaN, 
			BindingMode.OneWay, 
			(BindableObject o, object v) => 
			{ 
				(o as CategoryXAxis).MarkHasValue("MinorInterval");  
				return true;
			}, 
			null, 
			null, 
			null, 
			null);
		#endregion
		#region Constructors
		#endregion
		#region Methods

		/// <summary>
		/// Scrolls (pans) the chart to move the specified item to a visible location in the chart's viewport.
		/// </summary>
		/// <param name="item">The item you want to scroll into view.</param>
		public void ScrollIntoView(object item)
		{
			// Without an implementation the call is dropped, not queued, so scrolling before the
			// axis is attached has no effect.
			if (this.Implementation != null)
			{
				this.Implementation.ScrollIntoView(item);
			}
		}

		/// <summary>
		/// Scrolls (pans) the chart to shows the range with specified minimum and maximum into the chart's viewport.
		/// </summary>
		/// <param name="minimum">The first item in range you want to scroll into view.</param>
		/// <param name="maximum">The last item in range you want to scroll into view.</param>
		public void ScrollRangeIntoView(double minimum, double maximum)
		{
			if (this.Implementation != null)
			{
				this.Implementation.ScrollRangeIntoView(minimum, maximum);
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException unless newImpl is an X-axis category
		/// implementation. A null newImpl passes through as null.
		/// </summary>
		internal override void InitializeImplementation(IAxisImplementation newImpl)
		{
			base.InitializeImplementation((ICategoryXAxisImplementation)newImpl);
		}

		#endregion
		#region Properties
		#region ActualInterval

		/// <summary>
		/// Gets the actual interval that was used for rendering the axis.
		/// </summary>
		public double ActualInterval
		{
			get
			{
				return (double)this.GetValue(CategoryXAxis.ActualIntervalProperty);
			}
			internal set
			{
				// Set through the key because SetValue with the public read-only property throws
				// InvalidOperationException. The internal setter limits updates to this assembly.
				this.SetValue(CategoryXAxis.ActualIntervalPropertyKey, value);
			}
		}

		#endregion // ActualInterval

		#region ActualMinorInterval

		/// <summary>
		/// Gets the actual minor interval that was used for rendering the axis.
		/// </summary>
		public double ActualMinorInterval
		{
			get
			{
				return (double)this.GetValue(CategoryXAxis.ActualMinorIntervalProperty);
			}
			internal set
			{
				this.SetValue(CategoryXAxis.ActualMinorIntervalPropertyKey, value);
			}
		}

		#endregion // ActualMinorInterval
		#region Implementation

		/// <summary>
		/// The cast throws if the base holds another axis implementation and yields null when none
		/// is attached.
		/// </summary>
		internal new ICategoryXAxisImplementation Implementation { get { return (ICategoryXAxisImplementation) base.Implementation; } }

		#endregion

		#region Interval

		/// <summary>
		/// Gets or sets the interval value for X-Axis
		/// </summary>
		/// <remarks>
		/// This equates to the width of a category when plotting CategorySeries.
		/// </remarks>
		public double Interval
		{
			get
			{
				// Returns NaN until a value is set. Because NaN never equals itself, test with
				// double.IsNaN rather than ==.
				return (double)this.GetValue(CategoryXAxis.IntervalProperty);
			}
			set
			{
				this.SetValue(CategoryXAxis.IntervalProperty, value);
			}
		}

		#endregion // Interval

		#region MinorInterval

		/// <summary>
		/// Gets or sets the minor interval value for X-Axis
		/// </summary>
		public double MinorInterval
		{
			get
			{
				// Also NaN until set, so the same double.IsNaN rule applies.
				return (double)this.GetValue(CategoryXAxis.MinorIntervalProperty);
			}
			set
			{
				this.SetValue(CategoryXAxis.MinorIntervalProperty, value);
			}
		}

		#endregion // MinorInterval


		#endregion
	}
}
