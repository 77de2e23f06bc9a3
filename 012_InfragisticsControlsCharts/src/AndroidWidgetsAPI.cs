using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using a = Infragistics.Dynamic;
using i = Infragistics.Core;
using b = Infragistics;
using c = Infragistics.Xamarin.Android;
using Infragistics.Controls.Charts;
namespace Infragistics.Controls.Charts
{
    using Infragistics.Core;
    using System;
    using Infragistics.Portable.Runtime;
    
    
    /// <summary>
    /// Base class for Axis that specify Numeric data for one of its dimensions
    /// </summary>
    public abstract class NumericAxisBase : Infragistics.Controls.Charts.Axis
    {
        
        /// <summary>
        /// Every wrapper stores one engine object and reads it back through a typed Implementation
        /// property; the argument must be an engine NumericAxisBase or the casts in the getters
        /// fail.
        /// </summary>
        internal NumericAxisBase(Infragistics.Controls.Charts.Implementation.NumericAxisBase impl) : 
                base(impl)
        {
        }
        
        /// <summary>
        /// Set/Get whether values will be abbreviated according to the value of the AbbreviationTable in the NumericAbbreviator from the axis DateTimeAbbreviator property. It will result in very big numbers(ex. 1000000) to be presented in a more user friendly way(ex. 1M).
        /// </summary>
        public bool AbbreviateLargeNumbers
        {
            get
            {
                return this.Implementation.AbbreviateLargeNumbers;
            }
            set
            {
                this.Implementation.AbbreviateLargeNumbers = value;
            }
        }
        
        /// <summary>
        /// The actual interval determined by the chart.
        /// </summary>
        public double ActualInterval
        {
            get
            {
                return this.Implementation.ActualInterval;
            }
        }
        
        /// <summary>
        /// The actual log/non-log determined by the chart.
        /// </summary>
        public bool ActualIsLogarithmic
        {
            get
            {
                return this.Implementation.ActualIsLogarithmic;
            }
        }
        
        /// <summary>
        /// The actual maximum value determined by the chart.
        /// </summary>
        public double ActualMaximumValue
        {
            get
            {
                return this.Implementation.ActualMaximumValue;
            }
        }
        
        /// <summary>
        /// The actual minimum value determined by the chart.
        /// </summary>
        public double ActualMinimumValue
        {
            get
            {
                return this.Implementation.ActualMinimumValue;
            }
        }
        
        /// <summary>
        /// The actual minor interval determined by the chart.
        /// </summary>
        public double ActualMinorInterval
        {
            get
            {
                return this.Implementation.ActualMinorInterval;
            }
        }
        
        /// <summary>
        /// The actual visible maximum value determined by the chart.
        /// </summary>
        public double ActualVisibleMaximumValue
        {
            get
            {
                return this.Implementation.ActualVisibleMaximumValue;
            }
        }
        
        /// <summary>
        /// The actual visible minimum value determined by the chart.
        /// </summary>
        public double ActualVisibleMinimumValue
        {
            get
            {
                return this.Implementation.ActualVisibleMinimumValue;
            }
        }
        
        /// <summary>
        /// Determines if the axis has a user-specified MaximumValue.
        /// </summary>
        public bool HasUserMaximum
        {
            get
            {
                return this.Implementation.HasUserMaximum;
            }
        }
        
        /// <summary>
        /// Determines if the axis has a user-specified MinimumValue.
        /// </summary>
        public bool HasUserMinimum
        {
            get
            {
                return this.Implementation.HasUserMinimum;
            }
        }
        
        /// <summary>
        /// Hides the base Implementation with a narrower type. The cast is valid only because the
        /// constructors accept nothing but the matching engine type, so this must stay in step with
        /// the constructor parameter.
        /// </summary>
        internal new Infragistics.Controls.Charts.Implementation.NumericAxisBase Implementation
        {
            get
            {
                // Throws InvalidCastException if _implementation was ever replaced with an engine
                // object of another type.
                return ((Infragistics.Controls.Charts.Implementation.NumericAxisBase)(this._implementation));
            }
        }
        
        /// <summary>
        /// The desired current value between axis labels.  Specifying this value causes the
        /// IsLogarithmic property to be ignored. If 0 is specified, linear intervals will
        /// be determined automatically.
        /// </summary>
        public double Interval
        {
            get
            {
                return this.Implementation.Interval;
            }
            set
            {
                // Per the summary, a non-zero Interval makes IsLogarithmic ignored, and 0 makes
                // the engine choose linear intervals itself. For example, Interval = 0 with
                // IsLogarithmic = true still yields automatic intervals.
                this.Implementation.Interval = value;
            }
        }
        
        /// <summary>
        /// Determines if the intervals determined automatically based on the Minimum and Maximum
        /// will be linear (false) or logarithmic (true). If the Interval property is
        /// specified, it causes this property to be ignored.
        /// </summary>
        public bool IsLogarithmic
        {
            get
            {
                return this.Implementation.IsLogarithmic;
            }
            set
            {
                // Only takes effect while Interval is 0; otherwise the explicit Interval wins.
                this.Implementation.IsLogarithmic = value;
            }
        }
        
        /// <summary>
        /// When <see cref="IsLogarithmic"/> is true the base to be used for the logarithm axis.
        /// </summary>
        public int LogarithmBase
        {
            get
            {
                return this.Implementation.LogarithmBase;
            }
            set
            {
                // Read only when IsLogarithmic is in effect, e.g. base 10 gives labels at 1, 10,
                // 100.
                this.Implementation.LogarithmBase = value;
            }
        }
        
        /// <summary>
        /// The desired maximum value.  The actual value maybe different depending
        /// on the automatically determined minimum value and the desired interval or
        /// actual minor value.
        /// </summary>
        public double MaximumValue
        {
            get
            {
                return this.Implementation.MaximumValue;
            }
            set
            {
                this.Implementation.MaximumValue = value;
            }
        }
        
        /// <summary>
        /// The desired minimum value.  The actual value maybe different depending
        /// on the automatically determined maximum value and the desired interval or
        /// actual minor value.
        /// </summary>
        public double MinimumValue
        {
            get
            {
                return this.Implementation.MinimumValue;
            }
            set
            {
                this.Implementation.MinimumValue = value;
            }
        }
        
        /// <summary>
        /// The desired value between grid minor lines. Specifying this value prevents 
        /// automatically choosing minor gridlines based on the axis Interval. If 
        /// the value is 0 then axis will automatically change minor lines based on 
        /// the axis Interval property.
        /// </summary>
        public double MinorInterval
        {
            get
            {
                return this.Implementation.MinorInterval;
            }
            set
            {
                // 0 means the engine derives minor lines from Interval; any other value fixes the
                // spacing.
                this.Implementation.MinorInterval = value;
            }
        }
        
        /// <summary>
        /// A value used to base the min and max around on.  Min and max will always
        /// end up either min, or max being equal to this value.  This value can only
        /// be used when no minimum value or maximum value is provided or there is only
        /// one value.
        /// </summary>
        public double ReferenceValue
        {
            get
            {
                return this.Implementation.ReferenceValue;
            }
            set
            {
                // Per the summary, this only applies when no minimum or maximum is given, or there
                // is a single value; the resulting range then has either its minimum or its
                // maximum equal to it.
                this.Implementation.ReferenceValue = value;
            }
        }
        
        /// <summary>
        /// Relays engine change notifications for the names this level owns. The base call runs
        /// first, so names owned by ancestor types are handled there, and names listed here are
        /// raised again under the same string. Any string not listed is ignored at this level, so a
        /// new public property must also be added to this switch or its change will never reach
        /// listeners.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                // Read-only values such as the Actual* results and HasUser* flags are listed too:
                // the engine recomputes them and this is the only way a listener on the wrapper
                // learns they moved.
                case "AbbreviateLargeNumbers":
                case "ActualInterval":
                case "ActualIsLogarithmic":
                case "ActualMaximumValue":
                case "ActualMinimumValue":
                case "ActualMinorInterval":
                case "ActualVisibleMaximumValue":
                case "ActualVisibleMinimumValue":
                case "HasUserMaximum":
                case "HasUserMinimum":
                case "Interval":
                case "IsLogarithmic":
                case "LogarithmBase":
                case "MaximumValue":
                case "MinimumValue":
                case "MinorInterval":
                case "ReferenceValue":
                    OnPropertyChanged(propertyName);
                    break;
}
        }
        
        /// <summary>
        /// Unscales the provided value.
        /// </summary>
        /// <param name="unscaledValue"></param>
        /// <returns></returns>
        public double UnscaleValue(double unscaledValue)
        {
            // The parameter is named unscaledValue although the summary describes it as the input
            // to unscale; the value is passed through unchanged.
            return this.Implementation.UnscaleValue(unscaledValue);
        }
    }
    
    /// <summary>
    /// Numeric axis that is designed to work with radial series, such as RadialPieSeries. It repesents
    /// the radial axis with values moving in a radial direction.
    /// <para> All indicators and charts that use numeric values may be used with the NumericRadiusAxis control.
    /// Some examples of charts that are compatible include:
    /// - RadialPieSeries.</para>
    /// </summary>
    public class NumericRadiusAxis : Infragistics.Controls.Charts.NumericAxisBase
    {
        
        /// <summary>
        /// The public constructor creates a fresh engine object, so every new wrapper owns exactly
        /// one engine instance from the start.
        /// </summary>
        public NumericRadiusAxis() : 
                this(new Infragistics.Controls.Charts.Implementation.NumericRadiusAxis())
        {
        }
        
        internal NumericRadiusAxis(Infragistics.Controls.Charts.Implementation.NumericRadiusAxis impl) : 
                base(impl)
        {
        }
        
        internal new Infragistics.Controls.Charts.Implementation.NumericRadiusAxis Implementation
        {
            get
            {
                return ((Infragistics.Controls.Charts.Implementation.NumericRadiusAxis)(this._implementation));
            }
        }
        
        /// <summary>
        /// Gets or sets the inner radius relative to the current scale setting, used by axis.
        /// </summary>
        public double InnerRadiusExtentScale
        {
            get
            {
                return this.Implementation.InnerRadiusExtentScale;
            }
            set
            {
                this.Implementation.InnerRadiusExtentScale = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the outer radius relative to the current scale setting, used by axis.
        /// </summary>
        public double RadiusExtentScale
        {
            get
            {
                return this.Implementation.RadiusExtentScale;
            }
            set
            {
                this.Implementation.RadiusExtentScale = value;
            }
        }
        
        /// <summary>
        /// Gets scaled value from give unscaled value.
        /// </summary>
        /// <param name="unscaledValue"></param>
        public double GetScaledValue(double unscaledValue)
        {
            // Passes straight through to the engine; the two conversions are inverses of each
            // other over the axis range.
            return this.Implementation.GetScaledValue(unscaledValue);
        }
        
        /// <summary>
        /// Will find the unscaled value from the given scaled value.
        /// </summary>
        /// <param name="scaledValue">The scaled value for which to get the unscaled value.</param>
        public double GetUnscaledValue(double scaledValue)
        {
            return this.Implementation.GetUnscaledValue(scaledValue);
        }
        
        /// <summary>
        /// Only the two radius-extent properties are new at this level; the rest of the axis
        /// properties are relayed by NumericAxisBase.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                case "InnerRadiusExtentScale":
                case "RadiusExtentScale":
                    OnPropertyChanged(propertyName);
                    break;
}
        }
    }
    
    /// <summary>
    /// Numeric axis that is designed to work with charts along the horizal plane. It repesents
    /// the X axis with values moving left to right.
    /// <para> All indicators and charts that use numeric values may be used with the NumericXAxis control.
    /// Some examples of charts that are compatible include:
    /// - BarSeries.
    /// - CandlestickSeries.
    /// - ColumnSeries.
    /// - FinancialSeries.
    /// - HighLowSeries.
    /// - LineSeries.
    /// - OHLCSeries.
    /// - PointSeries.
    /// - SplineSeries.
    /// - XYIndictator.</para>
    /// </summary>
    public class NumericXAxis : Infragistics.Controls.Charts.StraightNumericAxisBase
    {
        
        public NumericXAxis() : 
                this(new Infragistics.Controls.Charts.Implementation.NumericXAxis())
        {
        }
        
        internal NumericXAxis(Infragistics.Controls.Charts.Implementation.NumericXAxis impl) : 
                base(impl)
        {
        }
        
        internal new Infragistics.Controls.Charts.Implementation.NumericXAxis Implementation
        {
            get
            {
                return ((Infragistics.Controls.Charts.Implementation.NumericXAxis)(this._implementation));
            }
        }
        
        /// <summary>
        /// Adds no names of its own; everything is relayed by the base classes. The override is
        /// kept so the typed Implementation chain stays uniform.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
        }
        
        /// <summary>
        /// Scroll range of values on the axis into view.
        /// </summary>
        /// <param name="minimum">Starting value of axis range to operate upon.</param>
        /// <param name="maximum">Ending value of axis range to operate upon.</param>
        public void ScrollRangeIntoView(double minimum, double maximum)
        {
            // The arguments are handed to the engine unchanged; the order of minimum and maximum
            // is not checked here.
            this.Implementation.ScrollRangeIntoView(minimum, maximum);
        }
    }
    
    /// <summary>
    /// Numeric axis that is designed to work with charts along the vertical plane. It repesents
    /// the Y axis with values moving bottom to top.
    /// <para> All indicators and charts that use numeric values may be used with the NumericYAxis control.
    /// Some examples of charts that are compatible include:
    /// - BarSeries.
    /// - CandlestickSeries.
    /// - ColumnSeries.
    /// - FinancialSeries.
    /// - HighLowSeries.
    /// - LineSeries.
    /// - OHLCSeries.
    /// - PointSeries.
    /// - SplineSeries.
    /// - XYIndictator.</para>
    /// </summary>
    public class NumericYAxis : Infragistics.Controls.Charts.StraightNumericAxisBase
    {
        
        public NumericYAxis() : 
                this(new Infragistics.Controls.Charts.Implementation.NumericYAxis())
        {
        }
        
        internal NumericYAxis(Infragistics.Controls.Charts.Implementation.NumericYAxis impl) : 
                base(impl)
        {
        }
        
        internal new Infragistics.Controls.Charts.Implementation.NumericYAxis Implementation
        {
            get
            {
                return ((Infragistics.Controls.Charts.Implementation.NumericYAxis)(this._implementation));
            }
        }
        
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
        }
        
        /// <summary>
        /// Scroll range of values on the axis into view.
        /// </summary>
        /// <param name="minimum">Starting value of axis range to operate upon.</param>
        /// <param name="maximum">Ending value of axis range to operate upon.</param>
        public void ScrollRangeIntoView(double minimum, double maximum)
        {
            // The arguments are handed to the engine unchanged; the order of minimum and maximum
            // is not checked here.
            this.Implementation.ScrollRangeIntoView(minimum, maximum);
        }
    }
    
    /// <summary>
    /// Represents the OBV (On Balance Volume) financial indicator for the
    /// Infragistics XamDataChart.
    /// </summary>
    public class OnBalanceVolumeIndicator : Infragistics.Controls.Charts.StrategyBasedIndicator
    {
        
        public OnBalanceVolumeIndicator() : 
                this(new Infragistics.Controls.Charts.Implementation.OnBalanceVolumeIndicator())
        {
        }
        
        internal OnBalanceVolumeIndicator(Infragistics.Controls.Charts.Implementation.OnBalanceVolumeIndicator impl) : 
                base(impl)
        {
        }
        
        internal new Infragistics.Controls.Charts.Implementation.OnBalanceVolumeIndicator Implementation
        {
            get
            {
                return ((Infragistics.Controls.Charts.Implementation.OnBalanceVolumeIndicator)(this._implementation));
            }
        }
        
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
        }
    }
    
    /// <summary>
    /// Represents a internal cache date time axis. Used for plotting, but has the capability
    /// to filter out empty gaps in time between data.
    /// </summary>
    [Infragistics.Portable.Runtime.TSWidgetIncludeDependsAttribute("Infragistics.FastItemDateTimeColumn")]
    public class OrdinalTimeXAxis : Infragistics.Controls.Charts.CategoryXAxis
    {
        
        // Event Handlers ---------------------------------------------------------------------

        private EventHandler<EventArgs> _visibleRangeChanged;

        /// <summary>
        /// Creates and owns a fresh engine axis; the VisibleRangeChanged link to it is made lazily,
        /// only when someone subscribes.
        /// </summary>
        public OrdinalTimeXAxis() : 
                this(new Infragistics.Controls.Charts.Implementation.OrdinalTimeXAxis())
        {
        }
        
        internal OrdinalTimeXAxis(Infragistics.Controls.Charts.Implementation.OrdinalTimeXAxis impl) : 
                base(impl)
        {
        }
        
        /// <summary>
        /// The member path to any DateTime property whose value can be used on a given
        /// DataItem.
        /// </summary>
        public string DateTimeMemberPath
        {
            get
            {
                return this.Implementation.DateTimeMemberPath;
            }
            set
            {
                this.Implementation.DateTimeMemberPath = value;
            }
        }
        
        internal new Infragistics.Controls.Charts.Implementation.OrdinalTimeXAxis Implementation
        {
            get
            {
                return ((Infragistics.Controls.Charts.Implementation.OrdinalTimeXAxis)(this._implementation));
            }
        }
        
        /// <summary>
        /// The desired maximum value.  The actual value maybe different depending
        /// on the automatically determined minimum value and the desired interval or
        /// actual minor value.
        /// </summary>
        public System.DateTime MaximumValue
        {
            get
            {
                // Unlike the numeric axes, these bounds are DateTime values and are forwarded
                // without conversion.
                return this.Implementation.MaximumValue;
            }
            set
            {
                this.Implementation.MaximumValue = value;
            }
        }
        
        /// <summary>
        /// The desired minimum value.  The actual value maybe different depending
        /// on the automatically determined maximum value and the desired interval or
        /// actual minor value.
        /// </summary>
        public System.DateTime MinimumValue
        {
            get
            {
                return this.Implementation.MinimumValue;
            }
            set
            {
                this.Implementation.MinimumValue = value;
            }
        }
        
        /// <summary>
        /// Relays only the date-specific names; the category-axis names are handled by the base.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                case "DateTimeMemberPath":
                case "MaximumValue":
                case "MinimumValue":
                    OnPropertyChanged(propertyName);
                    break;
}
        }

        // event - VisibleRangeChanged --------------------------------------------------------------

        private void OnVisibleRangeChanged(object sender, EventArgs e) 
        {
            this.OnVisibleRangeChanged(e);
        }

        /// <summary>
        /// Called when the VisibleRangeChanged event occurs and raises the event to its subscribers.
        /// </summary>
        /// <param name="e">A <see cref="EventArgs">VisibleRangeChangedEventArgs</see> instance containing the event data.</param>
        protected virtual void OnVisibleRangeChanged(EventArgs e) 
        {
            // Copy the field into a local first, so a handler removed on another thread between
            // the null check and the call cannot turn the invocation into a null dereference.
            var h = this._visibleRangeChanged;
            if (h != null)
            {
                h(this, e);
            }
        }

        /// <summary>
        /// Event raised when range of data changes on an axis. All standard
        /// user interactions or certain predefined routines, set axis into dirty state
        /// which triggers this event to be fired once per axis per chart.
        /// </summary>
        public event EventHandler<EventArgs> VisibleRangeChanged
        {
            add
            {
                // Snapshot the delegate before adding so the code can tell whether this is the
                // first subscriber: the wrapper hooks the engine's VisibleRangeChanged only on the
                // null-to-non-null transition, so the engine never holds more than one link back
                // to this wrapper however many handlers are added.
                EventHandler<EventArgs> prevHandler = this._visibleRangeChanged;
                this._visibleRangeChanged += value;
                if (this._visibleRangeChanged != null && prevHandler == null)
                {
                    // Only this single internal handler is registered on the engine; every public
                    // subscriber is reached through _visibleRangeChanged instead, which keeps the
                    // engine's invocation list independent of how many handlers the caller adds.
                    this.Implementation.VisibleRangeChanged += this.OnVisibleRangeChanged;
                }
                // The engine is told on every add, even when the wrapper was already hooked, so it
                // can react to each change in subscription and not only to the first one.
                this.Implementation.OnEventChanged("VisibleRangeChanged");
            }
            remove
            {
                // Mirror of add: the engine link is dropped only when the last public handler goes
                // away, that is, on the non-null-to-null transition. Removing a handler that was
                // never added leaves the delegate unchanged, so the link stays in place.
                EventHandler<EventArgs> prevHandler = this._visibleRangeChanged;
                this._visibleRangeChanged -= value;
                if (this._visibleRangeChanged == null && prevHandler != null)
                {
                    // Unhooking here lets the engine stop calling back into this wrapper once
                    // nobody listens; without it the engine would keep invoking
                    // OnVisibleRangeChanged with no subscribers.
                    this.Implementation.VisibleRangeChanged -= this.OnVisibleRangeChanged;
                }
                // Raised after every remove, including a remove that changes nothing, so the
                // engine always sees the latest subscription state.
                this.Implementation.OnEventChanged("VisibleRangeChanged");
            }
        }
    }
    
    /// <summary>
    /// Represents the PPO (Percentage Price Oscillator) financial indicator for the
    /// Infragistics XamDataChart.
    /// </summary>
    public class PercentagePriceOscillatorIndicator : Infragistics.Controls.Charts.StrategyBasedIndicator
    {
        
        public PercentagePriceOscillatorIndicator() : 
                this(new Infragistics.Controls.Charts.Implementation.PercentagePriceOscillatorIndicator())
        {
        }
        
        internal PercentagePriceOscillatorIndicator(Infragistics.Controls.Charts.Implementation.PercentagePriceOscillatorIndicator impl) : 
                base(impl)
        {
        }
        
        internal new Infragistics.Controls.Charts.Implementation.PercentagePriceOscillatorIndicator Implementation
        {
            get
            {
                return ((Infragistics.Controls.Charts.Implementation.PercentagePriceOscillatorIndicator)(this._implementation));
            }
        }
        
        /// <summary>
        /// The long period.
        /// </summary>
        public int LongPeriod
        {
            get
            {
                return this.Implementation.LongPeriod;
            }
            set
            {
                this.Implementation.LongPeriod = value;
            }
        }
        
        /// <summary>
        /// The short period.
        /// </summary>
        public int ShortPeriod
        {
            get
            {
                return this.Implementation.ShortPeriod;
            }
            set
            {
                this.Implementation.ShortPeriod = value;
            }
        }
        
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                case "LongPeriod":
                case "ShortPeriod":
                    OnPropertyChanged(propertyName);
                    break;
}
        }
    }
    
    /// <summary>
    /// Represents the PVO (Percentage Volume Oscillator) financial indicator for the
    /// Infragistics XamDataChart.
    /// </summary>
    public class PercentageVolumeOscillatorIndicator : Infragistics.Controls.Charts.StrategyBasedIndicator
    {
        
        public PercentageVolumeOscillatorIndicator() : 
                this(new Infragistics.Controls.Charts.Implementation.PercentageVolumeOscillatorIndicator())
        {
        }
        
        internal PercentageVolumeOscillatorIndicator(Infragistics.Controls.Charts.Implementation.PercentageVolumeOscillatorIndicator impl) : 
                base(impl)
        {
        }
        
        internal new Infragistics.Controls.Charts.Implementation.PercentageVolumeOscillatorIndicator Implementation
        {
            get
            {
                return ((Infragistics.Controls.Charts.Implementation.PercentageVolumeOscillatorIndicator)(this._implementation));
            }
        }
        
        /// <summary>
        /// The long period.
        /// </summary>
        public int LongPeriod
        {
            get
            {
                return this.Implementation.LongPeriod;
            }
            set
            {
                this.Implementation.LongPeriod = value;
            }
        }
        
        /// <summary>
        /// The shrot period.
        /// </summary>
        public int ShortPeriod
        {
            get
            {
                return this.Implementation.ShortPeriod;
            }
            set
            {
                this.Implementation.ShortPeriod = value;
            }
        }
        
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                case "LongPeriod":
                case "ShortPeriod":
                    OnPropertyChanged(propertyName);
                    break;
}
        }
    }
    
    /// <summary>
    /// Structure representing XamDataChart's axis to plot percent change.
    /// </summary>
    [Infragistics.Portable.Runtime.TSWidgetIncludeDependsAttribute("System.Collections.Generic.IList`1")]
    public class PercentChangeYAxis : Infragistics.Controls.Charts.NumericYAxis
    {
        
        public PercentChangeYAxis() : 
                this(new Infragistics.Controls.Charts.Implementation.PercentChangeYAxis())
        {
        }
        
        internal PercentChangeYAxis(Infragistics.Controls.Charts.Implementation.PercentChangeYAxis impl) : 
                base(impl)
        {
        }
        
        internal new Infragistics.Controls.Charts.Implementation.PercentChangeYAxis Implementation
        {
            get
            {
                return ((Infragistics.Controls.Charts.Implementation.PercentChangeYAxis)(this._implementation));
            }
        }
        
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
        }
    }
    
    /// <summary>
    /// Addition information for the FormatLabel event of <see cref="!:XamDataChart"/>.
    /// </summary>
    public class PieChartFormatLabelEventArgs : System.EventArgs, Infragistics.Portable.Runtime.IWidgetExternalObject
    {
        
        /// <summary>
        /// Readonly and set once in the constructor, so the wrapper and its engine object stay
        /// paired for the wrapper's lifetime.
        /// </summary>
        internal readonly Infragistics.Controls.Charts.Implementation.PieChartFormatLabelEventArgs _implementation;
        
        public PieChartFormatLabelEventArgs() : 
                this(new Infragistics.Controls.Charts.Implementation.PieChartFormatLabelEventArgs())
        {
        }
        
        internal PieChartFormatLabelEventArgs(Infragistics.Controls.Charts.Implementation.PieChartFormatLabelEventArgs impl)
        {
            // The pairing is made in both directions: the engine keeps a back-reference to this
            // wrapper so that WidgetUtilities.ToExternalObject can return this same instance
            // later, rather than a new one.
            this._implementation = impl;
            this._implementation.ExternalObject = this;
        }
        
        /// <summary>
        /// Static constructor: runs Init before the first instance or static member is used, so the
        /// registration of external object types exists before any engine object is converted to a
        /// wrapper.
        /// </summary>
        static PieChartFormatLabelEventArgs()
        {
            Infragistics.Controls.Charts.DataChartExternalObjectRegistration.Init();
        }
        
        internal Infragistics.Controls.Charts.Implementation.PieChartFormatLabelEventArgs Implementation
        {
            get
            {
                return this._implementation;
            }
        }
        
        public Infragistics.Controls.Charts.PieSliceDataContext Item
        {
            get
            {
                // Converts the engine's slice context to its public wrapper type; the cast fails
                // if the registered wrapper for that engine object is not a PieSliceDataContext.
                return ((Infragistics.Controls.Charts.PieSliceDataContext)(Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Item)));
            }
        }
        
        /// <summary>
        /// Explicit interface member, hidden from normal callers, that lets the conversion
        /// utilities get from a wrapper back to its engine object.
        /// </summary>
        object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
        {
            get
            {
                return this.Implementation;
            }
        }
        
        /// <summary>
        /// Text of the label.
        /// </summary>
        public string Label
        {
            get
            {
                return this.Implementation.Label;
            }
            set
            {
                this.Implementation.Label = value;
            }
        }
    }
    
    /// <summary>
    /// Represents the data context for a slice in a pie chart.
    /// </summary>
    public class PieSliceDataContext : Infragistics.Controls.DataContext
    {
        
        public PieSliceDataContext() : 
                this(new Infragistics.Controls.Charts.Implementation.PieSliceDataContext())
        {
        }
        
        internal PieSliceDataContext(Infragistics.Controls.Charts.Implementation.PieSliceDataContext impl) : 
                base(impl)
        {
        }
        
        internal new Infragistics.Controls.Charts.Implementation.PieSliceDataContext Implementation
        {
            get
            {
                return ((Infragistics.Controls.Charts.Implementation.PieSliceDataContext)(this._implementation));
            }
        }
        
        /// <summary>
        /// Returns whether or not this is an Others Slice.
        /// </summary>
        public bool IsOthersSlice
        {
            get
            {
                return this.Implementation.IsOthersSlice;
            }
            set
            {
                this.Implementation.IsOthersSlice = value;
            }
        }
        
        /// <summary>
        /// Returns the percentage value of this slice.
        /// </summary>
        public double PercentValue
        {
            get
            {
                return this.Implementation.PercentValue;
            }
            set
            {
                this.Implementation.PercentValue = value;
            }
        }
        
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                case "IsOthersSlice":
                case "PercentValue":
                    OnPropertyChanged(propertyName);
                    break;
}
        }
    }
    
    /// <summary>
    /// Wrapper class used during pie FormatLabel event callback, containing data about
    /// the "Others" slice.  This will come back as null when there is no "Others" slice.
    /// </summary>
    public class PieSliceOthersContext : Infragistics.Portable.Runtime.IWidgetExternalObject
    {
        
        internal readonly Infragistics.Controls.Charts.Implementation.PieSliceOthersContext _implementation;
        
        public PieSliceOthersContext() : 
                this(new Infragistics.Controls.Charts.Implementation.PieSliceOthersContext())
        {
        }
        
        internal PieSliceOthersContext(Infragistics.Controls.Charts.Implementation.PieSliceOthersContext impl)
        {
            // Same two-way pairing as the other wrappers: the engine object points back to this
            // instance so conversions return it.
            this._implementation = impl;
            this._implementation.ExternalObject = this;
        }
        
        /// <summary>
        /// Ensures the type registration has run before this wrapper is first used.
        /// </summary>
        static PieSliceOthersContext()
        {
            Infragistics.Controls.Charts.DataChartExternalObjectRegistration.Init();
        }
        
        /// <summary>
        /// The collection of data items contained in this slice.
        /// </summary>
        public System.Collections.IList Data
        {
            get
            {
                // The list is passed through as-is; this wrapper does not copy it or wrap its
                // items.
                return this.Implementation.Data;
            }
            set
            {
                this.Implementation.Data = value;
            }
        }
        
        internal Infragistics.Controls.Charts.Implementation.PieSliceOthersContext Implementation
        {
            get
            {
                return this._implementation;
            }
        }
        
        object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
        {
            get
            {
                return this.Implementation;
            }
        }
    }
    
    /// <summary>
    /// Represents a series of discrete points along an X/Y axis.  Each point has a
    /// value, and a location on the X/Y axis.
    /// </summary>
    public sealed class PointSeries : Infragistics.Controls.Charts.HorizontalAnchoredCategorySeries
    {
        
        public PointSeries() : 
                this(new Infragistics.Controls.Charts.Implementation.PointSeries())
        {
        }
        
        internal PointSeries(Infragistics.Controls.Charts.Implementation.PointSeries impl) : 
                base(impl)
        {
        }
        
        internal new Infragistics.Controls.Charts.Implementation.PointSeries Implementation
        {
            get
            {
                return ((Infragistics.Controls.Charts.Implementation.PointSeries)(this._implementation));
            }
        }
        
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
        }
    }
    
    /// <summary>
    /// A polar area chart.
    /// </summary>
    public sealed class PolarAreaSeries : Infragistics.Controls.Charts.PolarLineSeriesBase
    {
        
        public PolarAreaSeries() : 
                this(new Infragistics.Controls.Charts.Implementation.PolarAreaSeries())
        {
        }
        
        internal PolarAreaSeries(Infragistics.Controls.Charts.Implementation.PolarAreaSeries impl) : 
                base(impl)
        {
        }
        
        internal new Infragistics.Controls.Charts.Implementation.PolarAreaSeries Implementation
        {
            get
            {
                return ((Infragistics.Controls.Charts.Implementation.PolarAreaSeries)(this._implementation));
            }
        }
        
        /// <summary>
        /// Gets or sets the UnknownValuePlotting for the series.
        /// </summary>
        public Infragistics.Controls.UnknownValuePlotting UnknownValuePlotting
        {
            get
            {
                return (Infragistics.Controls.UnknownValuePlotting)this.Implementation.UnknownValuePlotting;
            }
            set
            {
                this.Implementation.UnknownValuePlotting = (Infragistics.Controls.Charts.Implementation.UnknownValuePlotting)value;
            }
        }
        
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                case "UnknownValuePlotting":
                    OnPropertyChanged(propertyName);
                    break;
}
        }
    }
    
    /// <summary>
    /// Represents a base class of a series designed to work with PolarChart.
    /// </summary>
    public abstract class PolarBase : Infragistics.Controls.Charts.MarkerSeries
    {
        
        internal PolarBase(Infragistics.Controls.Charts.Implementation.PolarBase impl) : 
                base(impl)
        {
        }
        
        /// <summary>
        /// The actual trend-line brush calculated by the chart.
        /// </summary>
        public i.Graphics.Brush ActualTrendLineBrush
        {
            get
            {
                // Engine brushes are converted to the public Brush type on every read, so the
                // object returned may differ between two reads.
                return i.APIConverter.Convert(this.Implementation.ActualTrendLineBrush);
            }
        }
        
        /// <summary>
        /// Gets or sets the numeric angle axis for the polar chart series. This is hooked in automatically when the host XamDataChart object initializes.
        /// </summary>
        [Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute()]
        public Infragistics.Controls.Charts.NumericAngleAxis AngleAxis
        {
            get
            {
                // Maps the engine axis to its wrapper; the cast assumes the engine axis was paired
                // with a NumericAngleAxis wrapper.
                return ((Infragistics.Controls.Charts.NumericAngleAxis)(Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.AngleAxis)));
            }
            set
            {
                // Unwraps to the engine axis before assigning. The cast fails if the wrapper does
                // not hold an engine NumericAngleAxis.
                this.Implementation.AngleAxis = ((Infragistics.Controls.Charts.Implementation.NumericAngleAxis)(Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value)));
            }
        }
        
        /// <summary>
        /// The name of a property on the data source objects that will be used to determine the angle value for each item's position
        /// on the circle of the polar chart.
        /// </summary>
        public string AngleMemberPath
        {
            get
            {
                return this.Implementation.AngleMemberPath;
            }
            set
            {
                this.Implementation.AngleMemberPath = value;
            }
        }
        
        internal new Infragistics.Controls.Charts.Implementation.PolarBase Implementation
        {
            get
            {
                return ((Infragistics.Controls.Charts.Implementation.PolarBase)(this._implementation));
            }
        }
        
        /// <summary>
        /// Gets or sets the maximum number of markers.
        /// </summary>
        public int MaximumMarkers
        {
            get
            {
                return this.Implementation.MaximumMarkers;
            }
            set
            {
                this.Implementation.MaximumMarkers = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the numeric radius axis for the polar chart series. This can be set manually, or will be hooked in automatically when
        /// the host XamDataChart object initializes.
        /// </summary>
        [Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute()]
        public Infragistics.Controls.Charts.NumericRadiusAxis RadiusAxis
        {
            get
            {
                return ((Infragistics.Controls.Charts.NumericRadiusAxis)(Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.RadiusAxis)));
            }
            set
            {
                // Unwraps to the engine axis before assigning, so the engine only ever sees engine
                // objects.
                this.Implementation.RadiusAxis = ((Infragistics.Controls.Charts.Implementation.NumericRadiusAxis)(Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value)));
            }
        }
        
        /// <summary>
        /// The name of a property on the data source objects that will be used to determine the radius value for each item's position
        /// on the circle of the polar chart.
        /// </summary>
        public string RadiusMemberPath
        {
            get
            {
                return this.Implementation.RadiusMemberPath;
            }
            set
            {
                this.Implementation.RadiusMemberPath = value;
            }
        }
        
        /// <summary>
        /// Brush to use to draw the trend-line.
        /// </summary>
        public i.Graphics.Brush TrendLineBrush
        {
            get
            {
                return i.APIConverter.Convert(this.Implementation.TrendLineBrush);
            }
            set
            {
                // Converted to the engine brush type on write; reading it back converts again and
                // does not return the instance that was passed in.
                this.Implementation.TrendLineBrush = i.APIConverter.Convert(value);
            }
        }
        
        /// <summary>
        /// Period of brush to use for the trend-line.
        /// </summary>
        public int TrendLinePeriod
        {
            get
            {
                return this.Implementation.TrendLinePeriod;
            }
            set
            {
                this.Implementation.TrendLinePeriod = value;
            }
        }
        
        /// <summary>
        /// Thickness to use for the trend-line.
        /// </summary>
        public double TrendLineThickness
        {
            get
            {
                // The engine stores pixels; the public value is in dip. For example, on a screen
                // with a density factor of 2, an engine value of 4 px reads back as 2 dip.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.TrendLineThickness);
            }
            set
            {
                // A dip value is converted to pixels before storage, so setting 2 dip on a screen
                // with a density factor of 2 stores 4 px.
                this.Implementation.TrendLineThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }
        
        /// <summary>
        /// Sets the TrendLineThickness with the specified unit and value
        /// </summary>
        /// <param name="unit">The unit.</param>
        /// <param name="value">The value.</param>
        public void SetTrendLineThickness(Android.Util.ComplexUnitType unit, double value)
        {
            // Unlike the property setter, this lets the caller choose the unit; the getter still
            // reports the value in dip.
            this.Implementation.TrendLineThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
        
        /// <summary>
        /// Type of trend-line to add.
        /// </summary>
        public Infragistics.Controls.TrendLineType TrendLineType
        {
            get
            {
                return (Infragistics.Controls.TrendLineType)this.Implementation.TrendLineType;
            }
            set
            {
                this.Implementation.TrendLineType = (Infragistics.Controls.Charts.Implementation.TrendLineType)value;
            }
        }
        
        /// <summary>
        /// Gets or sets whether the series should be interpolated linearly along the cartesian plane intstead of the polar plane.
        /// </summary>
        public bool UseCartesianInterpolation
        {
            get
            {
                return this.Implementation.UseCartesianInterpolation;
            }
            set
            {
                this.Implementation.UseCartesianInterpolation = value;
            }
        }
        
        /// <summary>
        /// Relays the polar-specific names. TrendLineThickness is raised by name only; listeners
        /// must read the property to get the converted value.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                case "ActualTrendLineBrush":
                case "AngleAxis":
                case "AngleMemberPath":
                case "MaximumMarkers":
                case "RadiusAxis":
                case "RadiusMemberPath":
                case "TrendLineBrush":
                case "TrendLinePeriod":
                case "TrendLineThickness":
                case "TrendLineType":
                case "UseCartesianInterpolation":
                    OnPropertyChanged(propertyName);
                    break;
}
        }
    }
    
    /// <summary>
    /// A polar line chart.
    /// </summary>
    public sealed class PolarLineSeries : Infragistics.Controls.Charts.PolarLineSeriesBase
    {
        
        public PolarLineSeries() : 
                this(new Infragistics.Controls.Charts.Implementation.PolarLineSeries())
        {
        }
        
        internal PolarLineSeries(Infragistics.Controls.Charts.Implementation.PolarLineSeries impl) : 
                base(impl)
        {
        }
        
        internal new Infragistics.Controls.Charts.Implementation.PolarLineSeries Implementation
        {
            get
            {
                return ((Infragistics.Controls.Charts.Implementation.PolarLineSeries)(this._implementation));
            }
        }
        
        /// <summary>
        /// Gets or sets the UnknownValuePlotting for the series.
        /// </summary>
        public Infragistics.Controls.UnknownValuePlotting UnknownValuePlotting
        {
            get
            {
                return (Infragistics.Controls.UnknownValuePlotting)this.Implementation.UnknownValuePlotting;
            }
            set
            {
                this.Implementation.UnknownValuePlotting = (Infragistics.Controls.Charts.Implementation.UnknownValuePlotting)value;
            }
        }
        
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                case "UnknownValuePlotting":
                    OnPropertyChanged(propertyName);
                    break;
}
        }
    }
    
    /// <summary>
    /// A polar base line type chart.
    /// </summary>
    public abstract class PolarLineSeriesBase : Infragistics.Controls.Charts.PolarBase
    {
        
        internal PolarLineSeriesBase(Infragistics.Controls.Charts.Implementation.PolarLineSeriesBase impl) : 
                base(impl)
        {
        }
        
        internal new Infragistics.Controls.Charts.Implementation.PolarLineSeriesBase Implementation
        {
            get
            {
                return ((Infragistics.Controls.Charts.Implementation.PolarLineSeriesBase)(this._implementation));
            }
        }
        
        /// <summary>
        /// Adds nothing; line-series properties are relayed by PolarBase and the concrete
        /// subclasses.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
        }
    }
    
    /// <summary>
    /// A polar scatter chart.
    /// </summary>
    public sealed class PolarScatterSeries : Infragistics.Controls.Charts.PolarBase
    {
        
        public PolarScatterSeries() : 
                this(new Infragistics.Controls.Charts.Implementation.PolarScatterSeries())
        {
        }
        
        internal PolarScatterSeries(Infragistics.Controls.Charts.Implementation.PolarScatterSeries impl) : 
                base(impl)
        {
        }
        
        internal new Infragistics.Controls.Charts.Implementation.PolarScatterSeries Implementation
        {
            get
            {
                return ((Infragistics.Controls.Charts.Implementation.PolarScatterSeries)(this._implementation));
            }
        }
        
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
        }
    }
    
    /// <summary>
    /// A polar spline area chart.
    /// </summary>
    public sealed class PolarSplineAreaSeries : Infragistics.Controls.Charts.PolarLineSeriesBase
    {
        
        public PolarSplineAreaSeries() : 
                this(new Infragistics.Controls.Charts.Implementation.PolarSplineAreaSeries())
        {
        }
        
        internal PolarSplineAreaSeries(Infragistics.Controls.Charts.Implementation.PolarSplineAreaSeries impl) : 
                base(impl)
        {
        }
        
        internal new Infragistics.Controls.Charts.Implementation.PolarSplineAreaSeries Implementation
        {
            get
            {
                return ((Infragistics.Controls.Charts.Implementation.PolarSplineAreaSeries)(this._implementation));
            }
        }
        
        /// <summary>
        /// Gets or sets the stiffness.
        /// </summary>
        public double Stiffness
        {
            get
            {
                return this.Implementation.Stiffness;
            }
            set
            {
                this.Implementation.Stiffness = value;
            }
        }
        
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                case "Stiffness":
                    OnPropertyChanged(propertyName);
                    break;
}
        }
    }
    
    /// <summary>
    /// A polar spline chart.
    /// </summary>
    public sealed class PolarSplineSeries : Infragistics.Controls.Charts.PolarLineSeriesBase
    {
        
        public PolarSplineSeries() : 
                this(new Infragistics.Controls.Charts.Implementation.PolarSplineSeries())
        {
        }
        
        internal PolarSplineSeries(Infragistics.Controls.Charts.Implementation.PolarSplineSeries impl) : 
                base(impl)
        {
        }
        
        internal new Infragistics.Controls.Charts.Implementation.PolarSplineSeries Implementation
        {
            get
            {
                return ((Infragistics.Controls.Charts.Implementation.PolarSplineSeries)(this._implementation));
            }
        }
        
        /// <summary>
        /// Gets or sets the stiffness.
        /// </summary>
        public double Stiffness
        {
            get
            {
                return this.Implementation.Stiffness;
            }
            set
            {
                this.Implementation.Stiffness = value;
            }
        }
        
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                case "Stiffness":
                    OnPropertyChanged(propertyName);
                    break;
}
        }
    }
    
    /// <summary>
    /// Represents the PVI (Positive Volume Index) financial indicator for the XamDataChart.
    /// </summary>
    public class PositiveVolumeIndexIndicator : Infragistics.Controls.Charts.StrategyBasedIndicator
    {
        
        public PositiveVolumeIndexIndicator() : 
                this(new Infragistics.Controls.Charts.Implementation.PositiveVolumeIndexIndicator())
        {
        }
        
        internal PositiveVolumeIndexIndicator(Infragistics.Controls.Charts.Implementation.PositiveVolumeIndexIndicator impl) : 
                base(impl)
        {
        }
        
        internal new Infragistics.Controls.Charts.Implementation.PositiveVolumeIndexIndicator Implementation
        {
            get
            {
                return ((Infragistics.Controls.Charts.Implementation.PositiveVolumeIndexIndicator)(this._implementation));
            }
        }
        
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
        }
    }
}
