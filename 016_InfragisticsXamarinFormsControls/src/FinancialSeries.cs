/*
 * Forms the abstract base for financial chart series: it holds member paths for open, high, low,
 * close and volume, plus a negative brush, transition settings and the two axes, all as bindable
 * properties. Each property is created in the static constructor with a validate callback that
 * accepts every value after calling MarkHasValue with the property's name. Three events keep their
 * own delegate lists and attach one forwarding handler to the platform implementation only while
 * they have subscribers. InitializeImplementation moves those forwarders from the old
 * implementation to the new one. The query methods call into the implementation when one exists
 * and otherwise return zero, the point (0, 0) or null.
 */
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.XamarinForms.Utilities;
using Infragistics.Portable.Reflection;
using Infragistics.Core.DataVisualization;
using Infragistics.Core.Charts;
using Infragistics.XamarinForms.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Abstract, so only derived series such as FinancialPriceSeries are created; they inherit
    /// these properties, events and query methods.
    /// </summary>
    public abstract class FinancialSeries : Series
    {
        public static readonly BindableProperty CloseMemberPathProperty;




        public static readonly BindableProperty HighMemberPathProperty;




        public static readonly BindableProperty IsCustomCategoryStyleAllowedProperty;




        public static readonly BindableProperty IsTransitionInEnabledProperty;




        public static readonly BindableProperty LowMemberPathProperty;




        public static readonly BindableProperty NegativeBrushProperty;




        public static readonly BindableProperty OpenMemberPathProperty;




        public static readonly BindableProperty TransitionInModeProperty;




        public static readonly BindableProperty VolumeMemberPathProperty;




        /// <summary>
        /// Typed as CategoryAxisBase, so only a category-based axis can be assigned; YAxisProperty
        /// below likewise accepts only a NumericYAxis.
        /// </summary>
        public static readonly BindableProperty XAxisProperty;




        public static readonly BindableProperty YAxisProperty;




        /// <summary>
        /// protected internal: callable from derived types or from this assembly, and since the
        /// class is abstract it only runs as part of a derived constructor.
        /// </summary>
        protected internal FinancialSeries()
                 : base()
        {

        }


        static FinancialSeries()
        {
            // Validate callback: runs before the value is stored, records the name with
            // MarkHasValue and returns true, so any string, null included, is accepted; the
            // default is null.
            CloseMemberPathProperty = BindableProperty.Create("CloseMemberPath", typeof(string), typeof(FinancialSeries), default(string), BindingMode.OneWay, (o, v) => 
              { 
                 (o as FinancialSeries).MarkHasValue("CloseMemberPath");
                 return true; 
              }); 
             

  
            HighMemberPathProperty = BindableProperty.Create("HighMemberPath", typeof(string), typeof(FinancialSeries), default(string), BindingMode.OneWay, (o, v) => 
              { 
                 (o as FinancialSeries).MarkHasValue("HighMemberPath");
                 return true; 
              }); 
             

  
            // Default false; IsTransitionInEnabled below also defaults to false.
            IsCustomCategoryStyleAllowedProperty = BindableProperty.Create("IsCustomCategoryStyleAllowed", typeof(bool), typeof(FinancialSeries), false, BindingMode.OneWay, (o, v) => 
              { 
                 (o as FinancialSeries).MarkHasValue("IsCustomCategoryStyleAllowed");
                 return true; 
              }); 
             

  
            IsTransitionInEnabledProperty = BindableProperty.Create("IsTransitionInEnabled", typeof(bool), typeof(FinancialSeries), false, BindingMode.OneWay, (o, v) => 
              { 
                 (o as FinancialSeries).MarkHasValue("IsTransitionInEnabled");
                 return true; 
              }); 
             

  
            LowMemberPathProperty = BindableProperty.Create("LowMemberPath", typeof(string), typeof(FinancialSeries), default(string), BindingMode.OneWay, (o, v) => 
              { 
                 (o as FinancialSeries).MarkHasValue("LowMemberPath");
                 return true; 
              }); 
             

  
            NegativeBrushProperty = BindableProperty.Create("NegativeBrush", typeof(Infragistics.XamarinForms.Brush), typeof(FinancialSeries), default(Infragistics.XamarinForms.Brush), BindingMode.OneWay, (o, v) => 
              { 
                 (o as FinancialSeries).MarkHasValue("NegativeBrush");
                 return true; 
              }); 
             

  
            OpenMemberPathProperty = BindableProperty.Create("OpenMemberPath", typeof(string), typeof(FinancialSeries), default(string), BindingMode.OneWay, (o, v) => 
              { 
                 (o as FinancialSeries).MarkHasValue("OpenMemberPath");
                 return true; 
              }); 
             

  
            // Default CategoryTransitionInMode.Auto.
            TransitionInModeProperty = BindableProperty.Create("TransitionInMode", typeof(Infragistics.XamarinForms.Controls.Charts.CategoryTransitionInMode), typeof(FinancialSeries), Infragistics.XamarinForms.Controls.Charts.CategoryTransitionInMode.Auto, BindingMode.OneWay, (o, v) => 
              { 
                 (o as FinancialSeries).MarkHasValue("TransitionInMode");
                 return true; 
              }); 
             

  
            VolumeMemberPathProperty = BindableProperty.Create("VolumeMemberPath", typeof(string), typeof(FinancialSeries), default(string), BindingMode.OneWay, (o, v) => 
              { 
                 (o as FinancialSeries).MarkHasValue("VolumeMemberPath");
                 return true; 
              }); 
             

  
            // Default null, so the series has no X axis until one is assigned.
            XAxisProperty = BindableProperty.Create("XAxis", typeof(Infragistics.XamarinForms.Controls.Charts.CategoryAxisBase), typeof(FinancialSeries), default(Infragistics.XamarinForms.Controls.Charts.CategoryAxisBase), BindingMode.OneWay, (o, v) => 
              { 
                 (o as FinancialSeries).MarkHasValue("XAxis");
                 return true; 
              }); 
             

  
            YAxisProperty = BindableProperty.Create("YAxis", typeof(Infragistics.XamarinForms.Controls.Charts.NumericYAxis), typeof(FinancialSeries), default(Infragistics.XamarinForms.Controls.Charts.NumericYAxis), BindingMode.OneWay, (o, v) => 
              { 
                 (o as FinancialSeries).MarkHasValue("YAxis");
                 return true; 
              }); 



            // Runs after all eleven properties above are created.
            DataChartXfRendererExternalObjectRegistration.Init();
        }

        public string CloseMemberPath
        {
            get
            {
                return (string) this.GetValue(CloseMemberPathProperty);
            }
            set
            {
                this.SetValue(CloseMemberPathProperty, value);
            }
        }

        public string HighMemberPath
        {
            get
            {
                return (string) this.GetValue(HighMemberPathProperty);
            }
            set
            {
                this.SetValue(HighMemberPathProperty, value);
            }
        }

        /// <summary>
        /// Casts the base class's implementation to the financial interface; the cast gives null
        /// when the base holds none and throws InvalidCastException if the base holds an object of
        /// another type.
        /// </summary>
        internal IFinancialSeriesImplementation Implementation
        {
            get
            {
             return (IFinancialSeriesImplementation)base.Implementation; 
            }

        }

        public bool IsCustomCategoryStyleAllowed
        {
            get
            {
                return (bool) this.GetValue(IsCustomCategoryStyleAllowedProperty);
            }
            set
            {
                this.SetValue(IsCustomCategoryStyleAllowedProperty, value);
            }
        }

        public bool IsTransitionInEnabled
        {
            get
            {
                return (bool) this.GetValue(IsTransitionInEnabledProperty);
            }
            set
            {
                this.SetValue(IsTransitionInEnabledProperty, value);
            }
        }

        public string LowMemberPath
        {
            get
            {
                return (string) this.GetValue(LowMemberPathProperty);
            }
            set
            {
                this.SetValue(LowMemberPathProperty, value);
            }
        }

        public Infragistics.XamarinForms.Brush NegativeBrush
        {
            get
            {
                return (Infragistics.XamarinForms.Brush) this.GetValue(NegativeBrushProperty);
            }
            set
            {
                this.SetValue(NegativeBrushProperty, value);
            }
        }

        public string OpenMemberPath
        {
            get
            {
                return (string) this.GetValue(OpenMemberPathProperty);
            }
            set
            {
                this.SetValue(OpenMemberPathProperty, value);
            }
        }

        public Infragistics.XamarinForms.Controls.Charts.CategoryTransitionInMode TransitionInMode
        {
            get
            {
                return (Infragistics.XamarinForms.Controls.Charts.CategoryTransitionInMode) this.GetValue(TransitionInModeProperty);
            }
            set
            {
                this.SetValue(TransitionInModeProperty, value);
            }
        }

        public string VolumeMemberPath
        {
            get
            {
                return (string) this.GetValue(VolumeMemberPathProperty);
            }
            set
            {
                this.SetValue(VolumeMemberPathProperty, value);
            }
        }

        [Infragistics.Portable.Runtime.JsonAPITreatAsRef()]
        [Infragistics.Portable.Runtime.TSWidgetNameBinding("bindAxes:axes:Ig*AxisComponent")]
        public Infragistics.XamarinForms.Controls.Charts.CategoryAxisBase XAxis
        {
            get
            {
                return (Infragistics.XamarinForms.Controls.Charts.CategoryAxisBase) this.GetValue(XAxisProperty);
            }
            set
            {
                this.SetValue(XAxisProperty, value);
            }
        }

        [Infragistics.Portable.Runtime.JsonAPITreatAsRef()]
        [Infragistics.Portable.Runtime.TSWidgetNameBinding("bindAxes:axes:Ig*AxisComponent")]
        public Infragistics.XamarinForms.Controls.Charts.NumericYAxis YAxis
        {
            get
            {
                return (Infragistics.XamarinForms.Controls.Charts.NumericYAxis) this.GetValue(YAxisProperty);
            }
            set
            {
                this.SetValue(YAxisProperty, value);
            }
        }


        #region AssigningCategoryStyle
        /// <summary>
        /// Subscribers to AssigningCategoryStyle are kept on the series rather than on the
        /// implementation, which lets InitializeImplementation reattach forwarding when the
        /// implementation changes.
        /// </summary>
        private Infragistics.XamarinForms.Controls.Charts.AssigningCategoryStyleEventHandler _assigningCategoryStyle;

        /// <summary>
        /// The one handler attached to the implementation; it re-raises the event with this series
        /// as sender, so subscribers see the series, not the implementation object.
        /// </summary>
        private void OnAssigningCategoryStyle(object sender, Infragistics.XamarinForms.Controls.Charts.AssigningCategoryStyleEventArgs args)
        {
            // Copying to a local before the null check means a removal on another thread between
            // check and call cannot leave a null delegate to invoke.
            var h = this._assigningCategoryStyle;
            if (h != null)
            {
                h(this, args);
            }
        }

        public event Infragistics.XamarinForms.Controls.Charts.AssigningCategoryStyleEventHandler AssigningCategoryStyle
        {
            add
            {
                // Remembers whether there were subscribers before this add, to detect the change
                // from none to some.
                var oldValue = _assigningCategoryStyle;
                this._assigningCategoryStyle += value;
                // Attaches the forwarder only on the first subscriber, so the implementation
                // carries one forwarding handler however many subscribers there are: adding two
                // handlers attaches once. If Implementation is still null,
                // InitializeImplementation attaches it later.
                if (this._assigningCategoryStyle != null && oldValue == null && this.Implementation != null)
                {
                    this.Implementation.AssigningCategoryStyle += new Infragistics.XamarinForms.Controls.Charts.AssigningCategoryStyleEventHandler(this.OnAssigningCategoryStyle);
                }
            }
            remove
            {
                var oldValue = _assigningCategoryStyle;
                this._assigningCategoryStyle -= value;
                // Detaches only when the last subscriber leaves; removing a handler that was never
                // added leaves the list as it was, so nothing is detached.
                if (this._assigningCategoryStyle == null && oldValue != null && this.Implementation != null)
                {
                    // A fresh delegate still removes the attached one, because delegate equality
                    // compares the target object and method.
                    this.Implementation.AssigningCategoryStyle -= new Infragistics.XamarinForms.Controls.Charts.AssigningCategoryStyleEventHandler(this.OnAssigningCategoryStyle);
                }
            }
        }
        #endregion


        #region Typical
        /// <summary>
        /// Subscriber list for Typical, handled with the same forwarding pattern as
        /// AssigningCategoryStyle.
        /// </summary>
        private FinancialEventHandler _typical;

        /// <summary>
        /// Re-raises Typical with the series as sender; the local copy guards against a concurrent
        /// removal.
        /// </summary>
        private void OnTypical(object sender, FinancialEventArgs e)
        {
            var h = this._typical;
            if (h != null)
            {
                h(this, e);
            }
        }

        public event FinancialEventHandler Typical
        {
            add
            {
                var oldValue = _typical;
                this._typical += value;
                // Attach on the first subscriber only, and only when an implementation exists.
                if (this._typical != null && oldValue == null && this.Implementation != null)
                {
                    this.Implementation.Typical += new FinancialEventHandler(this.OnTypical);
                }
            }
            remove
            {
                var oldValue = _typical;
                this._typical -= value;
                // Detach once the list becomes empty after having had subscribers.
                if (this._typical == null && oldValue != null && this.Implementation != null)
                {
                    this.Implementation.Typical -= new FinancialEventHandler(this.OnTypical);
                }
            }
        }
        #endregion


        #region TypicalBasedOn
        /// <summary>
        /// Subscriber list for TypicalBasedOn, with the same pattern as the other two events.
        /// </summary>
        private FinancialEventHandler _typicalBasedOn;

        private void OnTypicalBasedOn(object sender, FinancialEventArgs e)
        {
            var h = this._typicalBasedOn;
            if (h != null)
            {
                h(this, e);
            }
        }

        public event FinancialEventHandler TypicalBasedOn
        {
            add
            {
                var oldValue = _typicalBasedOn;
                this._typicalBasedOn += value;
                // First subscriber attaches the forwarder; later ones only join the local list.
                if (this._typicalBasedOn != null && oldValue == null && this.Implementation != null)
                {
                    this.Implementation.TypicalBasedOn += new FinancialEventHandler(this.OnTypicalBasedOn);
                }
            }
            remove
            {
                var oldValue = _typicalBasedOn;
                this._typicalBasedOn -= value;
                // Last removal detaches the forwarder from the implementation.
                if (this._typicalBasedOn == null && oldValue != null && this.Implementation != null)
                {
                    this.Implementation.TypicalBasedOn -= new FinancialEventHandler(this.OnTypicalBasedOn);
                }
            }
        }
        #endregion


        #region InitializeImplementation
        /// <summary>
        /// Moves the forwarding handlers from the current implementation to newxam, so subscribers
        /// keep getting events after the switch. An event is moved only when it has subscribers,
        /// which matches what the add and remove accessors attached.
        /// </summary>
        internal override void InitializeImplementation(ISeriesImplementation newxam)
        {
            // Read before the base call, so it is the implementation that was in place when this
            // method was entered.
            var oldxam = this.Implementation;
            if (oldxam != null)
            {
                // Detach from the old implementation first, so it can no longer raise events
                // through this series.
                if (this._assigningCategoryStyle != null)
                {
                    oldxam.AssigningCategoryStyle -= new Infragistics.XamarinForms.Controls.Charts.AssigningCategoryStyleEventHandler(this.OnAssigningCategoryStyle);
                }
                if (this._typical != null)
                {
                    oldxam.Typical -= new FinancialEventHandler(this.OnTypical);
                }
                if (this._typicalBasedOn != null)
                {
                    oldxam.TypicalBasedOn -= new FinancialEventHandler(this.OnTypicalBasedOn);
                }
            }
            // With a null newxam no forwarders are attached; the local lists stay and the add
            // accessors attach nothing while Implementation is null.
            if (newxam != null)
            {
                // newxam must implement IFinancialSeriesImplementation, otherwise this cast throws
                // InvalidCastException.
                if (this._assigningCategoryStyle != null)
                {
                    ((IFinancialSeriesImplementation)newxam).AssigningCategoryStyle += new Infragistics.XamarinForms.Controls.Charts.AssigningCategoryStyleEventHandler(this.OnAssigningCategoryStyle);
                }
                if (this._typical != null)
                {
                    ((IFinancialSeriesImplementation)newxam).Typical += new FinancialEventHandler(this.OnTypical);
                }
                if (this._typicalBasedOn != null)
                {
                    ((IFinancialSeriesImplementation)newxam).TypicalBasedOn += new FinancialEventHandler(this.OnTypicalBasedOn);
                }
            }
            // The base call comes after the handler moves and receives the same object, cast to
            // the financial interface.
            base.InitializeImplementation((IFinancialSeriesImplementation)newxam);
        }
        #endregion

        #region GetSeriesOpenValue
		/// <summary>
		/// A method that returns the open value of the series for a given world point and with or without interpolation.
		/// </summary>
        /// <param name="useInterpolation">Provides information about interpolations</param>
        /// <param name="skipUnknowns">Provides information about whether to skip unknown point or to use the last known value instead.</param>
        public double GetSeriesOpenValue(Xamarin.Forms.Point world,bool useInterpolation,bool skipUnknowns)
        {
            // Without an implementation the query returns 0 rather than throwing, so a result of 0
            // may also mean nothing is attached yet.
            if (this.Implementation != null)
            {
                return this.Implementation.GetSeriesOpenValue(world,useInterpolation,skipUnknowns);
            }
            
            return default(double);

        }
        #endregion

        #region GetSeriesVolumeValue
		/// <summary>
		/// A method that returns the volume value of the series for a given world point and with or without interpolation.
		/// </summary>
        /// <param name="useInterpolation">Provides information about interpolations</param>
        /// <param name="skipUnknowns">Provides information about whether to skip unknown point or to use the last known value instead.</param>
        public double GetSeriesVolumeValue(Xamarin.Forms.Point world,bool useInterpolation,bool skipUnknowns)
        {
            // Same forwarding as GetSeriesOpenValue; 0 when no implementation exists.
            if (this.Implementation != null)
            {
                return this.Implementation.GetSeriesVolumeValue(world,useInterpolation,skipUnknowns);
            }
            
            return default(double);

        }
        #endregion

        #region GetSeriesCloseValue
		/// <summary>
		/// A method that returns the close value of the series for a given world point and with or without interpolation.
		/// </summary>
        /// <param name="useInterpolation">Provides information about interpolations</param>
        /// <param name="skipUnknowns">Provides information about whether to skip unknown point or to use the last known value instead.</param>
        public double GetSeriesCloseValue(Xamarin.Forms.Point world,bool useInterpolation,bool skipUnknowns)
        {
            // Same forwarding; 0 when no implementation exists.
            if (this.Implementation != null)
            {
                return this.Implementation.GetSeriesCloseValue(world,useInterpolation,skipUnknowns);
            }
            
            return default(double);

        }
        #endregion

        #region GetSeriesOpenValuePosition
		/// <summary>
		/// A method that returns the open value position of the series for a given world point and with or without interpolation.
		/// </summary>
        /// <param name="useInterpolation">Provides information about interpolations</param>
        /// <param name="skipUnknowns">Provides information about whether to skip unknown point or to use the last known value instead.</param>
        public Xamarin.Forms.Point GetSeriesOpenValuePosition(Xamarin.Forms.Point world,bool useInterpolation,bool skipUnknowns)
        {
            // Without an implementation the result is the point (0, 0).
            if (this.Implementation != null)
            {
                return this.Implementation.GetSeriesOpenValuePosition(world,useInterpolation,skipUnknowns);
            }
            
            return new Xamarin.Forms.Point();

        }
        #endregion

        #region GetSeriesVolumeValuePosition
		/// <summary>
		/// A method that returns the volume value position of the series for a given world point and with or without interpolation.
		/// </summary>
        /// <param name="useInterpolation">Provides information about interpolations</param>
        /// <param name="skipUnknowns">Provides information about whether to skip unknown point or to use the last known value instead.</param>
        public Xamarin.Forms.Point GetSeriesVolumeValuePosition(Xamarin.Forms.Point world,bool useInterpolation,bool skipUnknowns)
        {
            // Same forwarding; (0, 0) when no implementation exists.
            if (this.Implementation != null)
            {
                return this.Implementation.GetSeriesVolumeValuePosition(world,useInterpolation,skipUnknowns);
            }
            
            return new Xamarin.Forms.Point();

        }
        #endregion

        #region GetSeriesCloseValuePosition
		/// <summary>
		/// A method that returns the close value position of the series for a given world point and with or without interpolation.
		/// </summary>
        /// <param name="useInterpolation">Provides information about interpolations</param>
        /// <param name="skipUnknowns">Provides information about whether to skip unknown point or to use the last known value instead.</param>
        public Xamarin.Forms.Point GetSeriesCloseValuePosition(Xamarin.Forms.Point world,bool useInterpolation,bool skipUnknowns)
        {
            // Same forwarding; (0, 0) when no implementation exists.
            if (this.Implementation != null)
            {
                return this.Implementation.GetSeriesCloseValuePosition(world,useInterpolation,skipUnknowns);
            }
            
            return new Xamarin.Forms.Point();

        }
        #endregion

        #region GetOffsetValue
		/// <summary>
		/// A method that returns the offset value of the series.
		/// </summary>
        public double GetOffsetValue()
        {
            // Returns 0 until an implementation is attached.
            if (this.Implementation != null)
            {
                return this.Implementation.GetOffsetValue();
            }
            
            return default(double);

        }
        #endregion

        #region GetCategoryWidth
		/// <summary>
		/// A method that returns the category width.
		/// </summary>
        public double GetCategoryWidth()
        {
            // Returns 0 until an implementation is attached.
            if (this.Implementation != null)
            {
                return this.Implementation.GetCategoryWidth();
            }
            
            return default(double);

        }
        #endregion

        #region GetCategoryItems
		/// <summary>
		/// A method that returns the item in all stacks that correspond to the given category index.
		/// </summary>
        /// <param name="orderedStartIndex">An index in the sorted data array.</param>
        /// <param name="orderedEndIndex">An index in the sorted data array.</param>
        public object[] GetCategoryItems(int orderedStartIndex,int orderedEndIndex)
        {
            // Indexes are passed through unchecked; with no implementation the result is null, not
            // an empty array, so callers must check for null.
            if (this.Implementation != null)
            {
                return this.Implementation.GetCategoryItems(orderedStartIndex,orderedEndIndex);
            }
            
            return default(object[]);

        }
        #endregion
    }
}
