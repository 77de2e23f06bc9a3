/*
 * Numeric axis for angles that forwards scaled and unscaled angle conversion to an
 * INumericAngleAxisImplementation held by the base class, returning 0 while none is set.
 * StartAngleOffset is a bindable double, default 0, whose validator only records that it was
 * assigned. InitializeImplementation requires the new implementation to be of the angle-axis
 * interface.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
    public class NumericAngleAxis : NumericAxisBase
    {
        #region Static

        public static readonly Xamarin.Forms.BindableProperty StartAngleOffsetProperty = Xamarin.Forms.BindableProperty.Create(
                propertyName: "StartAngleOffset",
                returnType: typeof(double),
                declaringType: typeof(NumericAngleAxis),
                defaultValue: default(double),
                validateValue: (o, v) =>
                {
                    var me = (NumericAngleAxis)o;
                    me.MarkHasValue("StartAngleOffset");
                    return true;
                }
                );


        static NumericAngleAxis()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
        }
        #endregion

        #region Constructors


        public NumericAngleAxis()
        {
            
        }
        #endregion

        #region Properties

        internal INumericAngleAxisImplementation Implementation
        {
            get
            {
                // Casts the base implementation: a null passes through as null, but a base
                // implementation of another type throws InvalidCastException.
                return (INumericAngleAxisImplementation)base.Implementation;
            }
        }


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

        public double GetScaledAngle(double unscaledValue)
        {
            if (Implementation != null)
            {
                return Implementation.GetScaledAngle(unscaledValue);
            }
            // Fallback when no implementation is attached. Because 0 is also an ordinary angle,
            // callers cannot tell the two cases apart from the result.
            return 0;
        }

        public double GetUnscaledAngle(double scaledValue)
        {
            if (Implementation != null)
            {
                return Implementation.GetUnscaledAngle(scaledValue);
            }
            return 0;
        } 

        #region Methods

        internal override void InitializeImplementation(IAxisImplementation newImpl)
        {
            // The explicit cast throws InvalidCastException for any other implementation type
            // before base initialization runs.
            base.InitializeImplementation((INumericAngleAxisImplementation)newImpl);
        }

        #endregion
    }
}
