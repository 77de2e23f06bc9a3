/*
 * Strategy-based indicator exposing three bindable int periods (long, short and signal) with
 * defaults 30, 10 and 9. Each validator records through MarkHasValue that its property was
 * assigned and then accepts the value. No value is rejected, and none is compared with another:
 * setting ShortPeriod to 40 with LongPeriod left at 30 is stored as is. The static constructor
 * runs renderer registration Init before first use.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
    public class MovingAverageConvergenceDivergenceIndicator : StrategyBasedIndicator
    {
        #region Static Related
        public static readonly Xamarin.Forms.BindableProperty LongPeriodProperty = Xamarin.Forms.BindableProperty.Create(
        propertyName: "LongPeriod",
        returnType: typeof(int),
        declaringType: typeof(MovingAverageConvergenceDivergenceIndicator),
        defaultValue: 30, validateValue: (o, v) =>
        {
            var me = (MovingAverageConvergenceDivergenceIndicator)o;
            me.MarkHasValue("LongPeriod");
            return true;
        }
        );

        public static readonly Xamarin.Forms.BindableProperty ShortPeriodProperty = Xamarin.Forms.BindableProperty.Create(
                propertyName: "ShortPeriod",
                returnType: typeof(int),
                declaringType: typeof(MovingAverageConvergenceDivergenceIndicator),
                defaultValue: 10, validateValue: (o, v) =>
                {
                    var me = (MovingAverageConvergenceDivergenceIndicator)o;
                    me.MarkHasValue("ShortPeriod");
                    return true;
                }
                );

        public static readonly Xamarin.Forms.BindableProperty SignalPeriodProperty = Xamarin.Forms.BindableProperty.Create(
                propertyName: "SignalPeriod",
                returnType: typeof(int),
                declaringType: typeof(MovingAverageConvergenceDivergenceIndicator),
                defaultValue: 9,
                validateValue: (o, v) =>
                {
                    var me = (MovingAverageConvergenceDivergenceIndicator)o;
                    me.MarkHasValue("SignalPeriod");
                    return true;
                }
                );

        static MovingAverageConvergenceDivergenceIndicator()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
        }
        #endregion


        #region Properties

        public int LongPeriod
        {
            get
            {
                return (int)GetValue(LongPeriodProperty);
            }
            set
            {
                SetValue(LongPeriodProperty, value);
            }

        }

        public int ShortPeriod
        {
            get
            {
                return (int)GetValue(ShortPeriodProperty);
            }
            set
            {
                SetValue(ShortPeriodProperty, value);
            }

        }

        public int SignalPeriod
        {
            get
            {
                return (int)GetValue(SignalPeriodProperty);
            }
            set
            {
                SetValue(SignalPeriodProperty, value);
            }

        }
        #endregion
    }
}
