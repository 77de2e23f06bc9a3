/*
 * Declares a strategy-based indicator that adds a single bindable Period setting, created in the
 * static constructor with the same accept-everything validate callback that calls MarkHasValue.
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

namespace Infragistics.XamarinForms.Controls.Charts
{
    public class ForceIndexIndicator : StrategyBasedIndicator
    {
        public static readonly BindableProperty PeriodProperty;



        public ForceIndexIndicator()
                 : base()
        {

        }


        static ForceIndexIndicator()
        {
            // Default 0, so Period reads 0 until a value is assigned; any int passes the callback.
            PeriodProperty = BindableProperty.Create("Period", typeof(int), typeof(ForceIndexIndicator), 0, BindingMode.OneWay, (o, v) => 
              { 
                 (o as ForceIndexIndicator).MarkHasValue("Period");
                 return true; 
              }); 



            // Runs after PeriodProperty is created.
            DataChartXfRendererExternalObjectRegistration.Init();
        }

        public int Period
        {
            get
            {
                return (int) this.GetValue(PeriodProperty);
            }
            set
            {
                this.SetValue(PeriodProperty, value);
            }
        }




    }
}
