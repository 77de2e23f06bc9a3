/*
 * Declares a chart series that adds price-display and trend-line settings on top of
 * FinancialSeries, each stored as a Xamarin.Forms bindable property. The static constructor
 * creates every property once for the type. Each settable property gets a validate callback that
 * accepts any value but first calls MarkHasValue with the property's name.
 * DataChartXfRendererExternalObjectRegistration.Init is called only after all properties exist.
 * The instance properties only cast GetValue results and pass values to SetValue, so bindings,
 * styles and direct assignments all go through the same callbacks, while ActualTrendLineBrush can
 * be written only from inside this assembly through its property key.
 */
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.XamarinForms;
using Infragistics.XamarinForms.Utilities;
using Infragistics.Portable.Reflection;
using Infragistics.Portable.Core.Data;
using Infragistics.Core.DataVisualization;
using Infragistics.Core.Charts;
using Infragistics.XamarinForms.Controls.Charts;
using Infragistics.XamarinForms.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// A FinancialSeries with a display type, an outline brush property named NegativeOutline, and
    /// trend-line brush, period, thickness and type settings.
    /// </summary>
    public class FinancialPriceSeries : FinancialSeries
    {
        /// <summary>
        /// Key needed to write the read-only ActualTrendLineBrush value; it is internal, so only
        /// code in this assembly can set that property.
        /// </summary>
        internal static readonly BindablePropertyKey ActualTrendLineBrushPropertyKey;
        /// <summary>
        /// Public handle taken from the key; GetValue and bindings can use it, but Xamarin.Forms
        /// rejects SetValue through it because the property is read-only.
        /// </summary>
        public static readonly BindableProperty ActualTrendLineBrushProperty;




        public static readonly BindableProperty DisplayTypeProperty;




        public static readonly BindableProperty NegativeOutlineProperty;




        public static readonly BindableProperty TrendLineBrushProperty;




        public static readonly BindableProperty TrendLinePeriodProperty;




        public static readonly BindableProperty TrendLineThicknessProperty;




        public static readonly BindableProperty TrendLineTypeProperty;



        public FinancialPriceSeries()
                 : base()
        {

        }


        static FinancialPriceSeries()
        {
            // Read-only, with a null default and OneWayToSource mode, so a binding on it pushes
            // the series value out to the binding source; it has no validate callback, so
            // MarkHasValue is never called for it.
            ActualTrendLineBrushPropertyKey = BindableProperty.CreateReadOnly("ActualTrendLineBrush", typeof(Infragistics.XamarinForms.Brush), typeof(FinancialPriceSeries), default(Infragistics.XamarinForms.Brush), BindingMode.OneWayToSource, null);
            ActualTrendLineBrushProperty = ActualTrendLineBrushPropertyKey.BindableProperty;


  
            // The sixth argument is the validateValue callback: it runs before a value is stored,
            // records the property name through MarkHasValue and returns true, so no value is
            // refused; the default is Candlestick.
            DisplayTypeProperty = BindableProperty.Create("DisplayType", typeof(Infragistics.XamarinForms.Controls.Charts.PriceDisplayType), typeof(FinancialPriceSeries), Infragistics.XamarinForms.Controls.Charts.PriceDisplayType.Candlestick, BindingMode.OneWay, (o, v) => 
              { 
                 (o as FinancialPriceSeries).MarkHasValue("DisplayType");
                 return true; 
              }); 
             

  
            // Same validate pattern; the default brush is null until one is assigned.
            NegativeOutlineProperty = BindableProperty.Create("NegativeOutline", typeof(Infragistics.XamarinForms.Brush), typeof(FinancialPriceSeries), default(Infragistics.XamarinForms.Brush), BindingMode.OneWay, (o, v) => 
              { 
                 (o as FinancialPriceSeries).MarkHasValue("NegativeOutline");
                 return true; 
              }); 
             

  
            TrendLineBrushProperty = BindableProperty.Create("TrendLineBrush", typeof(Infragistics.XamarinForms.Brush), typeof(FinancialPriceSeries), default(Infragistics.XamarinForms.Brush), BindingMode.OneWay, (o, v) => 
              { 
                 (o as FinancialPriceSeries).MarkHasValue("TrendLineBrush");
                 return true; 
              }); 
             

  
            // TrendLinePeriod reads 7 until a value is set; the callback accepts any int, zero and
            // negatives included.
            TrendLinePeriodProperty = BindableProperty.Create("TrendLinePeriod", typeof(int), typeof(FinancialPriceSeries), 7, BindingMode.OneWay, (o, v) => 
              { 
                 (o as FinancialPriceSeries).MarkHasValue("TrendLinePeriod");
                 return true; 
              }); 
             

  
            // TrendLineThickness reads 1.5 until a value is set.
            TrendLineThicknessProperty = BindableProperty.Create("TrendLineThickness", typeof(double), typeof(FinancialPriceSeries), 1.5, BindingMode.OneWay, (o, v) => 
              { 
                 (o as FinancialPriceSeries).MarkHasValue("TrendLineThickness");
                 return true; 
              }); 
             

  
            // Default is TrendLineType.None.
            TrendLineTypeProperty = BindableProperty.Create("TrendLineType", typeof(Infragistics.XamarinForms.Controls.TrendLineType), typeof(FinancialPriceSeries), Infragistics.XamarinForms.Controls.TrendLineType.None, BindingMode.OneWay, (o, v) => 
              { 
                 (o as FinancialPriceSeries).MarkHasValue("TrendLineType");
                 return true; 
              }); 



            // Placed last so every property field above is assigned before it runs; a static
            // constructor runs once, when the type is first used.
            DataChartXfRendererExternalObjectRegistration.Init();
        }

        public Infragistics.XamarinForms.Brush ActualTrendLineBrush
        {
            get
            {
                // Returns null until code in this assembly stores a value through the key.
                return (Infragistics.XamarinForms.Brush) this.GetValue(ActualTrendLineBrushProperty);
            }
            internal set
            {
               // Must go through the key: SetValue with ActualTrendLineBrushProperty would throw
               // because that property is read-only.
               this.SetValue(ActualTrendLineBrushPropertyKey, value);
            }
        }

        public Infragistics.XamarinForms.Controls.Charts.PriceDisplayType DisplayType
        {
            get
            {
                return (Infragistics.XamarinForms.Controls.Charts.PriceDisplayType) this.GetValue(DisplayTypeProperty);
            }
            set
            {
                this.SetValue(DisplayTypeProperty, value);
            }
        }

        public Infragistics.XamarinForms.Brush NegativeOutline
        {
            get
            {
                return (Infragistics.XamarinForms.Brush) this.GetValue(NegativeOutlineProperty);
            }
            set
            {
                this.SetValue(NegativeOutlineProperty, value);
            }
        }

        public Infragistics.XamarinForms.Brush TrendLineBrush
        {
            get
            {
                return (Infragistics.XamarinForms.Brush) this.GetValue(TrendLineBrushProperty);
            }
            set
            {
                this.SetValue(TrendLineBrushProperty, value);
            }
        }

        public int TrendLinePeriod
        {
            get
            {
                // The cast unboxes the stored value; with nothing set it yields the default 7.
                return (int) this.GetValue(TrendLinePeriodProperty);
            }
            set
            {
                this.SetValue(TrendLinePeriodProperty, value);
            }
        }

        public double TrendLineThickness
        {
            get
            {
                return (double) this.GetValue(TrendLineThicknessProperty);
            }
            set
            {
                this.SetValue(TrendLineThicknessProperty, value);
            }
        }

        public Infragistics.XamarinForms.Controls.TrendLineType TrendLineType
        {
            get
            {
                return (Infragistics.XamarinForms.Controls.TrendLineType) this.GetValue(TrendLineTypeProperty);
            }
            set
            {
                this.SetValue(TrendLineTypeProperty, value);
            }
        }
    }
}
