using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts.Util.Interpolation;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// An abstract <see cref="T:Infragistics.XamarinForms.Controls.Charts.CategorySeries"/> that represents a series drawn as a spline, anchored by a baseline.
    /// </summary>
    public abstract class SplineSeriesBase : HorizontalAnchoredCategorySeries
    {
        /// <summary>
        /// The property key that backs the <see cref="P:Infragistics.XamarinForms.Controls.Charts.SplineSeriesBase.SplineType"/> property.
        /// </summary>
        public static readonly Xamarin.Forms.BindableProperty SplineTypeProperty;
        /// <summary>
        /// Runs once, before the first instance or static member of this type is used, so the
        /// bindable property exists before any instance can read or set it.
        /// </summary>
        static SplineSeriesBase()
        {
            SplineTypeProperty = Xamarin.Forms.BindableProperty.Create("SplineType", typeof(SplineType), typeof(SplineSeriesBase),
                SplineType.Natural,
                Xamarin.Forms.BindingMode.OneWay,
                new Xamarin.Forms.BindableProperty.ValidateValueDelegate((o, v) =>
                    {
                        // The validator runs on every assignment, so it doubles as the hook that
                        // records an explicit value; the cast holds because the property is
                        // declared on this type.
                        var obj = (SplineSeriesBase)o;
                        obj.MarkHasValue("SplineType");
                        // Never rejects a value: every SplineType passes, so validation here only
                        // tracks assignment.
                        return true;
                    }
                ),
                null, null, null, null);
            // Registration runs after the property is created, so the renderer support is in place
            // whenever this series type is first touched.
            DataChartXfRendererExternalObjectRegistration.Init();
        }

        /// <summary>
        /// Gets or sets the current spline type of the spline series.
        /// </summary>
        public SplineType SplineType
        {
            get
            {
                return (SplineType)GetValue(SplineSeriesBase.SplineTypeProperty);
            }
            set
            {
                SetValue(SplineSeriesBase.SplineTypeProperty, value);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Infragistics.XamarinForms.Controls.Charts.SplineSeriesBase"/> class.
        /// </summary>
        protected SplineSeriesBase()
        {
        }
    }
}
