/*
 * Strategy-based indicator with one bindable int Period, default 14; the static constructor runs
 * renderer registration Init before first use.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
    public class MoneyFlowIndexIndicator : StrategyBasedIndicator
    {
        #region Static Related
        public static readonly Xamarin.Forms.BindableProperty PeriodProperty = Xamarin.Forms.BindableProperty.Create(
        propertyName: "Period",
        returnType: typeof(int),
        declaringType: typeof(MoneyFlowIndexIndicator),
        defaultValue: 14, validateValue: (o, v) =>
        {
            var me = (MoneyFlowIndexIndicator)o;
            me.MarkHasValue("Period");
            return true;
        }
        );

        static MoneyFlowIndexIndicator()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
        }
        #endregion


        #region Properties

        public int Period
        {
            get
            {
                return (int)GetValue(PeriodProperty);
            }
            set
            {
                SetValue(PeriodProperty, value);
            }

        }
        #endregion
    }
}
