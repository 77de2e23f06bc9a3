using System;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Defines the base class for Axes that represent a numeric range.
    /// </summary>
    public abstract class NumericAxisBase : Axis
    {
        #region Members

        /// <summary>
        /// Bindable property definition for the AbbreviateLargeNumbers property.
        /// </summary>
        public static readonly BindableProperty AbbreviateLargeNumbersProperty = BindableProperty.Create(nameof(AbbreviateLargeNumbers), typeof(bool), typeof(NumericAxisBase), false, BindingMode.OneWay,
        	(o, v) =>
        	{
        		// This lambda is passed as validateValue, so it runs on every SetValue before the
        		// value is stored. That includes a value equal to the current one or to the
        		// default. It always returns true, so no value is ever rejected; its only effect
        		// is to record that the property was set explicitly.
        		NumericAxisBase oTyped = (NumericAxisBase)o;
        		// The literal must match the property name. Unlike the nameof passed to Create, a
        		// rename will not update it.
        		oTyped.MarkHasValue("AbbreviateLargeNumbers");
        		return true;
        	});
        /// <summary>
        /// Bindable property definition for the ActualInterval property.
        /// </summary>
        internal static readonly BindablePropertyKey ActualIntervalPropertyKey = BindableProperty.CreateReadOnly(nameof(ActualInterval), typeof(double), typeof(NumericAxisBase), 0d);
        /// <summary>
        /// Bindable property definition for the ActualInterval property.
        /// </summary>
        public static readonly BindableProperty ActualIntervalProperty = ActualIntervalPropertyKey.BindableProperty;

        /// <summary>
        /// Bindable property definition for the ActualIsLogarithmic property.
        /// </summary>
        internal static readonly BindablePropertyKey ActualIsLogarithmicPropertyKey = BindableProperty.CreateReadOnly(nameof(ActualIsLogarithmic), typeof(bool), typeof(NumericAxisBase), false);
        /// <summary>
        /// Bindable property definition for the ActualIsLogarithmic property.
        /// </summary>
        public static readonly BindableProperty ActualIsLogarithmicProperty = ActualIsLogarithmicPropertyKey.BindableProperty;

        /// <summary>
        /// Bindable property definition for the ActualMaximumValue property.
        /// </summary>
        internal static readonly BindablePropertyKey ActualMaximumValuePropertyKey = BindableProperty.CreateReadOnly(nameof(ActualMaximumValue), typeof(double), typeof(NumericAxisBase), 0d);
        /// <summary>
        /// Bindable property definition for the ActualMaximumValue property.
        /// </summary>
        public static readonly BindableProperty ActualMaximumValueProperty = ActualMaximumValuePropertyKey.BindableProperty;

        /// <summary>
        /// Bindable property definition for the ActualMinimumValue property.
        /// </summary>
        internal static readonly BindablePropertyKey ActualMinimumValuePropertyKey = BindableProperty.CreateReadOnly(nameof(ActualMinimumValue), typeof(double), typeof(NumericAxisBase), 0d);
        /// <summary>
        /// Bindable property definition for the ActualMinimumValue property.
        /// </summary>
        public static readonly BindableProperty ActualMinimumValueProperty = ActualMinimumValuePropertyKey.BindableProperty;

        /// <summary>
        /// Bindable property definition for the ActualMinorInterval property.
        /// </summary>
        internal static readonly BindablePropertyKey ActualMinorIntervalPropertyKey = BindableProperty.CreateReadOnly(nameof(ActualMinorInterval), typeof(double), typeof(NumericAxisBase), 0d);
        /// <summary>
        /// Bindable property definition for the ActualMinorInterval property.
        /// </summary>
        public static readonly BindableProperty ActualMinorIntervalProperty = ActualMinorIntervalPropertyKey.BindableProperty;

        /// <summary>
        /// Bindable property definition for the ActualVisibleMaximumValue property.
        /// </summary>
        internal static readonly BindablePropertyKey ActualVisibleMaximumValuePropertyKey = BindableProperty.CreateReadOnly(nameof(ActualVisibleMaximumValue), typeof(double), typeof(NumericAxisBase), 0d);
        /// <summary>
        /// Bindable property definition for the ActualVisibleMaximumValue property.
        /// </summary>
        public static readonly BindableProperty ActualVisibleMaximumValueProperty = ActualVisibleMaximumValuePropertyKey.BindableProperty;

        /// <summary>
        /// Bindable property definition for the ActualVisibleMinimumValue property.
        /// </summary>
        internal static readonly BindablePropertyKey ActualVisibleMinimumValuePropertyKey = BindableProperty.CreateReadOnly(nameof(ActualVisibleMinimumValue), typeof(double), typeof(NumericAxisBase), 0d);
        /// <summary>
        /// Bindable property definition for the ActualVisibleMinimumValue property.
        /// </summary>
        public static readonly BindableProperty ActualVisibleMinimumValueProperty = ActualVisibleMinimumValuePropertyKey.BindableProperty;

        /// <summary>
        /// Bindable property definition for the HasUserMaximum property.
        /// </summary>
        internal static readonly BindablePropertyKey HasUserMaximumPropertyKey = BindableProperty.CreateReadOnly(nameof(HasUserMaximum), typeof(bool), typeof(NumericAxisBase), false);
        /// <summary>
        /// Bindable property definition for the HasUserMaximum property.
        /// </summary>
        public static readonly BindableProperty HasUserMaximumProperty = HasUserMaximumPropertyKey.BindableProperty;

        /// <summary>
        /// Bindable property definition for the HasUserMinimum property.
        /// </summary>
        internal static readonly BindablePropertyKey HasUserMinimumPropertyKey = BindableProperty.CreateReadOnly(nameof(HasUserMinimum), typeof(bool), typeof(NumericAxisBase), false);
        /// <summary>
        /// Bindable property definition for the HasUserMinimum property.
        /// </summary>
        public static readonly BindableProperty HasUserMinimumProperty = HasUserMinimumPropertyKey.BindableProperty;

        /// <summary>
        /// Bindable property definition for the Interval property.
        /// </summary>
        public static readonly BindableProperty IntervalProperty = BindableProperty.Create(nameof(Interval), typeof(double), typeof(NumericAxisBase), double.NaN, BindingMode.OneWay,
        	(o, v) =>
        	{
        		NumericAxisBase oTyped = (NumericAxisBase)o;
        		// Any double is accepted, including NaN, zero and negative values; no range check
        		// is done here.
        		oTyped.MarkHasValue("Interval");
        		return true;
        	});
        /// <summary>
        /// Bindable property definition for the IsLogarithmic property.
        /// </summary>
        public static readonly BindableProperty IsLogarithmicProperty = BindableProperty.Create(nameof(IsLogarithmic), typeof(bool), typeof(NumericAxisBase), false, BindingMode.OneWay,
        	(o, v) =>
        	{
        		NumericAxisBase oTyped = (NumericAxisBase)o;
        		oTyped.MarkHasValue("IsLogarithmic");
        		return true;
        	});
        /// <summary>
        /// Bindable property definition for the LogarithmBase property.
        /// </summary>
        public static readonly BindableProperty LogarithmBaseProperty = BindableProperty.Create(nameof(LogarithmBase), typeof(int), typeof(NumericAxisBase), 10, BindingMode.OneWay,
        	(o, v) =>
        	{
        		NumericAxisBase oTyped = (NumericAxisBase)o;
        		// Any int is accepted here, including 0, 1 and negative bases.
        		oTyped.MarkHasValue("LogarithmBase");
        		return true;
        	});
        /// <summary>
        /// Bindable property definition for the MaximumValue property.
        /// </summary>
        public static readonly BindableProperty MaximumValueProperty = BindableProperty.Create(nameof(MaximumValue), typeof(double), typeof(NumericAxisBase), double.NaN, BindingMode.OneWay,
        	(o, v) =>
        	{
        		NumericAxisBase oTyped = (NumericAxisBase)o;
        		// MaximumValue is marked even when it is below MinimumValue; the two are not
        		// compared at this point.
        		oTyped.MarkHasValue("MaximumValue");
        		return true;
        	});
        /// <summary>
        /// Bindable property definition for the MinimumValue property.
        /// </summary>
        public static readonly BindableProperty MinimumValueProperty = BindableProperty.Create(nameof(MinimumValue), typeof(double), typeof(NumericAxisBase), double.NaN, BindingMode.OneWay,
        	(o, v) =>
        	{
        		NumericAxisBase oTyped = (NumericAxisBase)o;
        		oTyped.MarkHasValue("MinimumValue");
        		return true;
        	});
        /// <summary>
        /// Bindable property definition for the MinorInterval property.
        /// </summary>
        public static readonly BindableProperty MinorIntervalProperty = BindableProperty.Create(nameof(MinorInterval), typeof(double), typeof(NumericAxisBase), double.NaN, BindingMode.OneWay,
        	(o, v) =>
        	{
        		NumericAxisBase oTyped = (NumericAxisBase)o;
        		oTyped.MarkHasValue("MinorInterval");
        		return true;
        	});
        /// <summary>
        /// Bindable property definition for the ReferenceValue property.
        /// </summary>
        public static readonly BindableProperty ReferenceValueProperty = BindableProperty.Create(nameof(ReferenceValue), typeof(double), typeof(NumericAxisBase), 0d, BindingMode.OneWay,
        	(o, v) =>
        	{
        		NumericAxisBase oTyped = (NumericAxisBase)o;
        		oTyped.MarkHasValue("ReferenceValue");
        		return true;
        	});
#endregion //Members

        #region Constructor

        /// <summary>
        /// A static constructor runs once per type, before the first instance is created or a
        /// static member is accessed.
        /// </summary>
        static NumericAxisBase()
        {
            // Every type in this file calls Init from its own static constructor. Whichever type
            // is touched first triggers it, and each further type calls it again, so Init can run
            // several times in one process.
            DataChartXfRendererExternalObjectRegistration.Init();
        }

        #endregion //Constructor

        #region Properties
        #region Public
        #region AbbreviateLargeNumbers
        /// <summary>
        /// Gets or sets whether effective axis labels of values that are 1000 and greater will be abbreviated. Values greater than 1000 will use k, 1,000,000 will
        /// use M, and over 1,000,000,000 will use B, with only a single decimal of precision.
        /// </summary>
        public bool AbbreviateLargeNumbers
        {
            get
            {
                return (bool)GetValue(AbbreviateLargeNumbersProperty);
            }
            set
            {
                this.SetValue(AbbreviateLargeNumbersProperty, value);
            }
        }
        #endregion //AbbreviateLargeNumbers
        #region ActualInterval
        /// <summary>
        /// Gets the actual interval that is being used by the axis.
        /// </summary>
        public double ActualInterval
        {
            get
            {
                return (double)GetValue(ActualIntervalProperty);
            }
            // Internal, so only this assembly can write it. It writes through the key because
            // SetValue with the public read-only property throws InvalidOperationException.
            internal set
            {
                this.SetValue(ActualIntervalPropertyKey, value);
            }
        }
		#endregion ActualInterval
        #region ActualIsLogarithmic
        /// <summary>
        /// Gets a value indicating whether the axis is actually logarithmic.
        /// </summary>
        public bool ActualIsLogarithmic
        {
            get
            {
                return (bool)GetValue(ActualIsLogarithmicProperty);
            }
            internal set
            {
                this.SetValue(ActualIsLogarithmicPropertyKey, value);
            }
        }
		#endregion ActualIsLogarithmic
        #region ActualMaximumValue
        /// <summary>
        /// Gets the actual maximum value that is being used by the axis.
        /// </summary>
        public double ActualMaximumValue
        {
            get
            {
                return (double)GetValue(ActualMaximumValueProperty);
            }
            internal set
            {
                this.SetValue(ActualMaximumValuePropertyKey, value);
            }
        }
		#endregion ActualMaximumValue
        #region ActualMinimumValue
        /// <summary>
        /// Gets the actual minimum value that is being used by the axis.
        /// </summary>
        public double ActualMinimumValue
        {
            get
            {
                return (double)GetValue(ActualMinimumValueProperty);
            }
            internal set
            {
                this.SetValue(ActualMinimumValuePropertyKey, value);
            }
        }
		#endregion ActualMinimumValue
        #region ActualMinorInterval
        /// <summary>
        /// Gets the actual non-zero interval that is being used by the axis for minor divisions.
        /// </summary>
        public double ActualMinorInterval
        {
            get
            {
                return (double)GetValue(ActualMinorIntervalProperty);
            }
            internal set
            {
                this.SetValue(ActualMinorIntervalPropertyKey, value);
            }
        }
		#endregion ActualMinorInterval
        #region ActualVisibleMaximumValue
        /// <summary>
        /// Gets the actual visible maximum value that is being used by the axis.
        /// </summary>
        public double ActualVisibleMaximumValue
        {
            get
            {
                return (double)GetValue(ActualVisibleMaximumValueProperty);
            }
            internal set
            {
                this.SetValue(ActualVisibleMaximumValuePropertyKey, value);
            }
        }
		#endregion ActualVisibleMaximumValue
        #region ActualVisibleMinimumValue
        /// <summary>
        /// Gets the actual visible minimum value that is being used by the axis.
        /// </summary>
        public double ActualVisibleMinimumValue
        {
            get
            {
                return (double)GetValue(ActualVisibleMinimumValueProperty);
            }
            internal set
            {
                this.SetValue(ActualVisibleMinimumValuePropertyKey, value);
            }
        }
		#endregion ActualVisibleMinimumValue
        #region HasUserMaximum
        /// <summary>
        /// Gets a value indicating whether the user has defined the maximum value.
        /// </summary>
        public bool HasUserMaximum
        {
            get
            {
                return (bool)GetValue(HasUserMaximumProperty);
            }
            internal set
            {
                this.SetValue(HasUserMaximumPropertyKey, value);
            }
        }
		#endregion HasUserMaximum
        #region HasUserMinimum
        /// <summary>
        /// Gets a value indicating whether the user has defined the minimum value.
        /// </summary>
        public bool HasUserMinimum
        {
            get
            {
                return (bool)GetValue(HasUserMinimumProperty);
            }
            internal set
            {
                this.SetValue(HasUserMinimumPropertyKey, value);
            }
        }
		#endregion HasUserMinimum

        /// <summary>
        /// Hides Axis.Implementation with a narrower interface. The cast runs on every read: a null
        /// implementation stays null, and one of another type throws InvalidCastException.
        /// </summary>
        internal INumericAxisBaseImplementation Implementation
        {
            get
            {
				return (INumericAxisBaseImplementation)base.Implementation;
            }
        }

        #region Interval
        /// <summary>
        /// Gets or sets the interval.
        /// </summary>
        public double Interval
        {
            get
            {
                // The default is NaN. Any comparison with NaN is false, so test it with
                // double.IsNaN rather than ==.
                return (double)GetValue(IntervalProperty);
            }
            set
            {
                this.SetValue(IntervalProperty, value);
            }
        }
        #endregion //Interval
        #region IsLogarithmic
        /// <summary>
        /// Gets or sets a value that indicates if the axis is logarithmic or not. The default value is false.
        /// </summary>
        public bool IsLogarithmic
        {
            get
            {
                return (bool)GetValue(IsLogarithmicProperty);
            }
            set
            {
                this.SetValue(IsLogarithmicProperty, value);
            }
        }
        #endregion //IsLogarithmic
        #region LogarithmBase
        /// <summary>
        /// Gets or sets the base of the logarithm used when this axis is logarithmic. The default value is 10.
        /// </summary>
        public int LogarithmBase
        {
            get
            {
                // Stored as int with a default of 10. A fractional base cannot be expressed.
                return (int)GetValue(LogarithmBaseProperty);
            }
            set
            {
                this.SetValue(LogarithmBaseProperty, value);
            }
        }
        #endregion //LogarithmBase
        #region MaximumValue

        /// <summary>
        /// Gets or sets the maximum value of this axis.
        /// </summary>
        public double MaximumValue
        {
            get
            {
                // The default is NaN, the same as MinimumValue, Interval and MinorInterval.
                return (double)GetValue(MaximumValueProperty);
            }
            set
            {
                this.SetValue(MaximumValueProperty, value);
            }
        }
        #endregion //MaximumValue
        #region MinimumValue

        /// <summary>
        /// Gets or sets the minimum value of this axis.
        /// </summary>
        public double MinimumValue
        {
            get
            {
                return (double)GetValue(MinimumValueProperty);
            }
            set
            {
                this.SetValue(MinimumValueProperty, value);
            }
        }
        #endregion //MinimumValue
        #region MinorInterval
        /// <summary>
        /// Gets or sets the interval for minor divisions.
        /// </summary>
        public double MinorInterval
        {
            get
            {
                return (double)GetValue(MinorIntervalProperty);
            }
            set
            {
                this.SetValue(MinorIntervalProperty, value);
            }
        }
        #endregion //MinorInterval
        #region ReferenceValue
        /// <summary>
        /// Gets or sets the actual reference value used for calculation of the area value range for this axis.
        /// </summary>
        public double ReferenceValue
        {
            get
            {
                // Unlike the range properties, this one defaults to 0, not NaN.
                return (double)GetValue(ReferenceValueProperty);
            }
            set
            {
                this.SetValue(ReferenceValueProperty, value);
            }
        }
        #endregion //ReferenceValue
        #endregion //Public
        #endregion //Properties

        internal override void InitializeImplementation(IAxisImplementation newImpl)
        {
			// The cast doubles as a type check. An implementation of the wrong type throws
			// InvalidCastException here, before base sees it, while null passes through unchanged.
			base.InitializeImplementation((INumericAxisBaseImplementation)newImpl);
        }

		#region Methods
		#region Public

		#region UnscaleValue
		/// <summary>
		/// Converts a scaled axis value back into an unscaled one.
		/// </summary>
		/// <param name="unscaledValue">The value to unscale.</param>
		public double UnscaleValue(double unscaledValue)
		{
        	// With no implementation attached, no conversion is possible.
        	if (this.Implementation != null)
        		return this.Implementation.UnscaleValue(unscaledValue);
        	// A missing implementation returns 0, which a caller cannot tell apart from a real
        	// result of 0.
        	return 0;
        }
		#endregion //UnscaleValue

		#endregion //Public
		#endregion //Methods
    }

    /// <summary>
    /// Defines an axis used in the radial dimension of a <see cref="RadialSeries"/> that represents a numeric range.
    /// </summary>
	public class NumericRadiusAxis : NumericAxisBase
	{
		#region Members

		/// <summary>
		/// Bindable property definition for the InnerRadiusExtentScale property.
		/// </summary>
		public static readonly BindableProperty InnerRadiusExtentScaleProperty =
			BindableProperty.Create(nameof(InnerRadiusExtentScale),
				typeof(double), typeof(NumericRadiusAxis), 0.0d, BindingMode.OneWay, 
				(o, v) => 
				{ 
					// The same marking pattern as NumericAxisBase; any double is accepted, so
					// there is no 0 to 100 limit here.
					NumericRadiusAxis oTyped = (NumericRadiusAxis)o;
					oTyped.MarkHasValue("InnerRadiusExtentScale");
					return true; 
				});

		/// <summary>
		/// Bindable property definition for the RadiusExtentScale property.
		/// </summary>
		public static readonly BindableProperty RadiusExtentScaleProperty =
			BindableProperty.Create(nameof(RadiusExtentScale),
				typeof(double), typeof(NumericRadiusAxis), 0.75d, BindingMode.OneWay, 
				(o, v) => 
				{ 
					NumericRadiusAxis oTyped = (NumericRadiusAxis)o;
					oTyped.MarkHasValue("RadiusExtentScale");
					return true; 
				});

		#endregion //Members

		#region Constructor

		#region Public

		/// <summary>
		/// Instantiates an instance of the <see cref="NumericRadiusAxis"/> class.
		/// </summary>
		public NumericRadiusAxis()
		{
		}
		#endregion //Public

		/// <summary>
		/// NumericRadiusAxis needs its own call: touching only this type's statics does not run the
		/// base static constructor.
		/// </summary>
		static NumericRadiusAxis()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
		#endregion //Constructor

		#region Properties
		#region Public

		/// <summary>
		/// Hides NumericAxisBase.Implementation again with the radius-specific interface. The same
		/// InvalidCastException rule applies on each read.
		/// </summary>
		internal INumericRadiusAxisImplementation Implementation
		{
			get
			{
				return (INumericRadiusAxisImplementation)base.Implementation;
			}
		}

		#region InnerRadiusExtentScale

		/// <summary>
		/// Gets or sets the size of the hole for donut chart as a percentage of the half the width of the chart with value of 0 being not inner radius and value of 100 being very large inner radius.
		/// </summary>
		public double InnerRadiusExtentScale
		{
			get
			{
				return (double)GetValue(InnerRadiusExtentScaleProperty);
			}
			set
			{
				this.SetValue(InnerRadiusExtentScaleProperty, value);
			}
		}
        #endregion //InnerRadiusExtentScale
        #region RadiusExtentScale

        /// <summary>
        /// Gets or sets the scale of the radius.
        /// </summary>
        public double RadiusExtentScale
		{
			get
			{
				// The default is 0.75, while InnerRadiusExtentScale defaults to 0.
				return (double)GetValue(RadiusExtentScaleProperty);
			}
			set
			{
				this.SetValue(RadiusExtentScaleProperty, value);
			}
		}
        #endregion //RadiusExtentScale
        #endregion //Public
        #endregion //Properties
        #region Methods
        #region Public
        #region GetScaledValue
        /// <summary>
        /// Converts the unscaled value to a scaled value.
        /// </summary>
        /// <param name="unscaledValue">The unscaled value to scale.</param>
        /// <returns></returns>
        public double GetScaledValue(double unscaledValue)
		{
			// With no implementation attached, the result is 0 rather than an exception.
			if (this.Implementation != null)
				return this.Implementation.GetScaledValue(unscaledValue);
			return 0;
		}
        #endregion //GetScaledValue
        #region GetUnscaledValue
        /// <summary>
        /// Converts the scaled value to an unscaled value.
        /// </summary>
        /// <param name="scaledValue">The scaled value to unscale.</param>
        /// <returns></returns>
        public double GetUnscaledValue(double scaledValue)
		{
			// With no implementation attached, the result is 0 rather than an exception.
			if (this.Implementation != null)
				return this.Implementation.GetUnscaledValue(scaledValue);
			return 0;
		}
		#endregion //GetUnscaledValue
		#endregion //Public
		#endregion //Methods
		internal override void InitializeImplementation(IAxisImplementation newImpl)
		{
			// The cast checks the type the same way as in NumericAxisBase; null passes through.
			base.InitializeImplementation((INumericRadiusAxisImplementation)newImpl);
		}
	}

    /// <summary>
    /// Defines an axis used in the horizontal dimension that represents a numeric range.
    /// </summary>
	public class NumericXAxis : StraightNumericAxisBase
    {
        #region Constructor

        #region Public

        /// <summary>
        /// Instantiates an instance of the <see cref="NumericXAxis"/> class.
        /// </summary>
        public NumericXAxis()
        {
        }
        #endregion //Public

        /// <summary>
        /// The registration call repeats per type, so creating a NumericXAxis alone is enough to
        /// trigger it.
        /// </summary>
        static NumericXAxis()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
        }
        #endregion //Constructor

        #region Properties
        #region Public

        /// <summary>
        /// Hides the base Implementation with the horizontal-axis interface. It is cast on each
        /// read.
        /// </summary>
        internal INumericXAxisImplementation Implementation
        {
            get
            {
				return (INumericXAxisImplementation)base.Implementation;
            }
        }
        #endregion //Public
        #endregion //Properties

		internal override void InitializeImplementation(IAxisImplementation newImpl)
		{
			base.InitializeImplementation((INumericXAxisImplementation)newImpl);
		}

		#region Methods
        #region Public
        #region ScrollRangeIntoView
        /// <summary>
        /// Scrolls the specified range into view.
        /// </summary>
        /// <param name="minimum">The beginning of the range in axis units.</param>
        /// <param name="maximum">The end of the range in axis units.</param>
        public void ScrollRangeIntoView(double minimum, double maximum)
        {
        	// Without an implementation the call silently does nothing. The bounds are forwarded
        	// as given, with no ordering check, so minimum may exceed maximum.
        	if (this.Implementation != null)
        		this.Implementation.ScrollRangeIntoView(minimum, maximum);
        }
        #endregion //ScrollRangeIntoView
        #endregion //Public
        #endregion //Methods
    }

    /// <summary>
    /// Defines an axis used in the vertical dimension that represents a numeric range.
    /// </summary>
	public class NumericYAxis : StraightNumericAxisBase
    {
        #region Constructor

        #region Public

        /// <summary>
        /// Instantiates an instance of the <see cref="NumericYAxis"/> class.
        /// </summary>
        public NumericYAxis()
        {
        }
        #endregion //Public

        static NumericYAxis()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
        }
        #endregion //Constructor

        #region Properties
        #region Public

        internal INumericYAxisImplementation Implementation
        {
            get
            {
				// Hides the base Implementation with the vertical-axis interface. It is cast on
				// each read.
				return (INumericYAxisImplementation)base.Implementation;
            }
        }
        #endregion //Public
        #endregion //Properties

		internal override void InitializeImplementation(IAxisImplementation newImpl)
		{
			base.InitializeImplementation((INumericYAxisImplementation)newImpl);
		}

		#region Methods
        #region Public
        #region ScrollRangeIntoView
        /// <summary>
        /// Scrolls the specified range into view.
        /// </summary>
        /// <param name="minimum">The beginning of the range in axis units.</param>
        /// <param name="maximum">The end of the range in axis units.</param>
        public void ScrollRangeIntoView(double minimum, double maximum)
        {
        	// Without an implementation the call silently does nothing. The bounds are forwarded
        	// unchecked.
        	if (this.Implementation != null)
        		this.Implementation.ScrollRangeIntoView(minimum, maximum);
        }
        #endregion //ScrollRangeIntoView
        #endregion //Public
        #endregion //Methods
    }

	/// <summary>
	/// Represents the concept of an indicator a.k.a. technical indicator.
	/// </summary>
	/// <seealso cref="IndicatorCollection"/>
	public class OnBalanceVolumeIndicator : StrategyBasedIndicator
    {
        #region Constructor

        #region Public

        /// <summary>
        /// Instantiates an instance of the <see cref="OnBalanceVolumeIndicator"/> class.
        /// </summary>
        public OnBalanceVolumeIndicator()
        {
        }
        #endregion //Public

        /// <summary>
        /// This type only runs the registration; all its behaviour comes from
        /// StrategyBasedIndicator.
        /// </summary>
        static OnBalanceVolumeIndicator()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
        }
        #endregion //Constructor
    }
    /// <summary>
    /// Defines a horizontal axis that displays <see cref="System.DateTime"/> values as categories in a chart.
    /// </summary>
    /// <remarks>
    /// <para>
    /// An OrdinalTimeXAxis is similar to the <see cref="CategoryXAxis"/>, but it takes the <see cref="System.DateTime"/> value from the item and automatically discovers 
    /// the best appropriate intervals and labels to display. To use an <b>OrdinalTimeXAxis</b>, 
    /// set the <see cref="DateTimeMemberPath"/> property to the property on the data objects to obtain the <see cref="System.DateTime"/> value for the category and ensure the data source 
    /// has been assigned to the chart's <see cref="DataChart.DataSource"/> property.
    /// </para>
    /// <para class="note">
    /// <b>Note:</b> This is <b>not</b> a continuous time axis. You should use the <see cref="TimeXAxis"/> if you want continuous time.
    /// </para>
    /// </remarks>
    [Infragistics.Portable.Runtime.TSWidgetIncludeDependsAttribute("Infragistics.FastItemDateTimeColumn")]
    public class OrdinalTimeXAxis : CategoryXAxis
    {
        #region Members

        /// <summary>
        /// Bindable property definition for the DateTimeMemberPath property.
        /// </summary>
        public static readonly BindableProperty DateTimeMemberPathProperty =
            BindableProperty.Create(nameof(DateTimeMemberPath),
                typeof(string), typeof(OrdinalTimeXAxis), null, BindingMode.OneWay,
            (o, v) =>
            {
                // Accepts any string, including null and empty.
                OrdinalTimeXAxis oTyped = (OrdinalTimeXAxis)o;
                oTyped.MarkHasValue("DateTimeMemberPath");
                return true;
            });

        /// <summary>
        /// Bindable property definition for the LabelFormats property.
        /// </summary>
        internal static readonly BindablePropertyKey LabelFormatsPropertyKey =
            BindableProperty.CreateReadOnly(nameof(LabelFormats),
                typeof(TimeAxisLabelFormatCollection), typeof(OrdinalTimeXAxis), null, BindingMode.OneWayToSource,
                null, null, null, null, (o) => { return new TimeAxisLabelFormatCollection(); });

        /// <summary>
        /// Bindable property definition for the LabelFormats property.
        /// </summary>
        public static readonly BindableProperty LabelFormatsProperty =
            LabelFormatsPropertyKey.BindableProperty;

        /// <summary>
        /// Bindable property definition for the MaximumValue property.
        /// </summary>
        public static readonly BindableProperty MaximumValueProperty =
            BindableProperty.Create(nameof(MaximumValue),
                typeof(DateTime), typeof(OrdinalTimeXAxis), DateTime.MaxValue, BindingMode.OneWay,
                (o, v) =>
                {
                    // The default is DateTime.MaxValue, and MinimumValue defaults to
                    // DateTime.MinValue. Setting either extreme explicitly still marks the
                    // property as set.
                    OrdinalTimeXAxis oTyped = (OrdinalTimeXAxis)o;
                    oTyped.MarkHasValue("MaximumValue");
                    return true;
                });

        /// <summary>
        /// Bindable property definition for the MinimumValue property.
        /// </summary>
        public static readonly BindableProperty MinimumValueProperty =
            BindableProperty.Create(nameof(MinimumValue),
                typeof(DateTime), typeof(OrdinalTimeXAxis), DateTime.MinValue, BindingMode.OneWay,
                (o, v) =>
                {
                    OrdinalTimeXAxis oTyped = (OrdinalTimeXAxis)o;
                    oTyped.MarkHasValue("MinimumValue");
                    return true;
                });

        #endregion //Members

        #region Constructor

        #region Public

        /// <summary>
        /// Instantiates an instance of the <see cref="OrdinalTimeXAxis"/> class.
        /// </summary>
        public OrdinalTimeXAxis()
            : base()
        {
        }
        #endregion //Public

        static OrdinalTimeXAxis()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
        }
        #endregion //Constructor

        #region Properties
        #region Public

        #region DateTimeMemberPath
        /// <summary>
        /// Gets or sets the name of the property on the chart's data objects, which is of type System.DateTime.
        /// </summary>
        public string DateTimeMemberPath
        {
            get
            {
                return (string)GetValue(DateTimeMemberPathProperty);
            }
            set
            {
                this.SetValue(DateTimeMemberPathProperty, value);
            }
        }
        #endregion //DateTimeMemberPath

        /// <summary>
        /// Hides the base Implementation with the interface that exposes VisibleRangeChanged. The
        /// event wiring below depends on it.
        /// </summary>
        internal IOrdinalTimeXAxisImplementation Implementation
        {
            get
            {
				return (IOrdinalTimeXAxisImplementation)base.Implementation;
            }
        }

        #region LabelFormats
		/// <summary>
		/// Gets the collection of time axis formats used within this axis.
		/// </summary>
		public TimeAxisLabelFormatCollection LabelFormats
		{
			get
			{
				// The property has a defaultValueCreator, so each axis gets its own collection,
				// created on the first read. Formats added to one axis never appear on another,
				// and the getter does not return null unless null is set explicitly.
				return (TimeAxisLabelFormatCollection)GetValue(LabelFormatsProperty);
			}
            internal set
            {
                // Internal and written through the key, so public code can change the collection's
                // contents but not replace it.
                this.SetValue(LabelFormatsPropertyKey, value);
            }
        }
        #endregion //LabelFormats
        #region MaximumValue
        /// <summary>
        /// Gets or sets value that indicates the maximum value for the axis.
        /// </summary>
        public DateTime MaximumValue
        {
            get
            {
                return (DateTime)GetValue(MaximumValueProperty);
            }
            set
            {
                this.SetValue(MaximumValueProperty, value);
            }
        }
        #endregion //MaximumValue
        #region MinimumValue
        /// <summary>
        /// Gets or sets the value that indicates the minimum value for the axis.
        /// </summary>
        public DateTime MinimumValue
        {
            get
            {
                return (DateTime)GetValue(MinimumValueProperty);
            }
            set
            {
                this.SetValue(MinimumValueProperty, value);
            }
        }
        #endregion //MinimumValue
        #endregion //Public
        #endregion //Properties

        #region Methods

        internal override void InitializeImplementation(IAxisImplementation newImpl)
        {
            // This must be read before the base call below. Until then, base.Implementation still
            // holds the old implementation, so this is the one to detach from.
            var oldImpl = this.Implementation;
            // Detach only when subscribers exist, because that is the only case in which the add
            // accessor or this method attached the handler.
            if (oldImpl != null && _visibleRangeChanged != null)
                oldImpl.VisibleRangeChanged -= OnVisibleRangeChanged;

            // Attach to the new implementation only if someone is listening. With no subscribers
            // the implementation stays unhooked until the first add.
            if (newImpl != null && _visibleRangeChanged != null)
                ((IOrdinalTimeXAxisImplementation)newImpl).VisibleRangeChanged += OnVisibleRangeChanged;

			// The base call runs last, so the two lines above still see the outgoing
			// implementation through this.Implementation.
			base.InitializeImplementation((IOrdinalTimeXAxisImplementation)newImpl);
		}

        /// <summary>
        /// Invariant: OnVisibleRangeChanged is attached to the current implementation exactly when
        /// this field is non-null and an implementation exists. The add and remove accessors and
        /// InitializeImplementation all keep that rule.
        /// </summary>
        private EventHandler<EventArgs> _visibleRangeChanged;
        /// <summary>
        /// Re-raises the implementation's event with this axis as the sender. Subscribers therefore
        /// see the axis, not the platform object.
        /// </summary>
        private void OnVisibleRangeChanged(object sender, EventArgs e)
        {
            // Copy to a local, so a handler removed between the null check and the call cannot
            // cause a NullReferenceException.
            var handler = _visibleRangeChanged;
            if (handler != null)
                handler(this, e);
        }
		/// <summary>
		/// Event raised when the visible portion of the extents has changed.
		/// </summary>
		public event EventHandler<EventArgs> VisibleRangeChanged
		{
			// The implementation is subscribed to lazily, only when the first handler arrives, so
			// an axis with no listeners puts no handler on it.
			add 
			{
				// Capture the list before changing it, so the transition from no subscribers to
				// some can be detected.
				EventHandler<EventArgs> originalHandler = _visibleRangeChanged;
				_visibleRangeChanged += value;

				// Attach only on the null-to-non-null transition. Adding a second handler, or the
				// same handler twice, leaves a single subscription on the implementation. Adding
				// null leaves the field unchanged, so nothing is attached. If no implementation
				// exists yet, InitializeImplementation attaches later.
				if (_visibleRangeChanged != null && null == originalHandler && null != this.Implementation)
					this.Implementation.VisibleRangeChanged += OnVisibleRangeChanged;
			}
			remove 
			{
				// Capture the list before changing it, so the transition to no subscribers can be
				// detected.
				EventHandler<EventArgs> originalHandler = _visibleRangeChanged;
				_visibleRangeChanged -= value;

				// Detach only when the last handler goes. Removing a handler that was never added
				// leaves the list as it was, so an existing subscription is kept and an absent one
				// is not removed.
				if (_visibleRangeChanged == null && null != originalHandler && null != this.Implementation)
					this.Implementation.VisibleRangeChanged -= OnVisibleRangeChanged;
			}
		}

        #endregion //Methods
    }
}
