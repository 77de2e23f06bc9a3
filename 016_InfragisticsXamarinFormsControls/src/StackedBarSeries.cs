using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
	/// <div class="wpceltext">
	/// Visualizes a model as a stacked bar for each value.
	/// </div>
	/// </summary>
    /// <hideProperties mapTo="ValueMemberAsString,ItemsSource,ItemTemplate,ItemToolTipTemplate,ActualItemToolTipTemplate,ActualToolTipTemplate,ActualItemTemplate"/>
    public class StackedBarSeries : VerticalStackedSeriesBase
    {
        /// <summary>
        /// The property key that backs the <see cref="RadiusX"/> property.
        /// </summary>
        public static readonly Xamarin.Forms.BindableProperty RadiusXProperty;

        /// <summary>
        /// The property key that backs the <see cref="RadiusY"/> property.
        /// </summary>
        public static readonly Xamarin.Forms.BindableProperty RadiusYProperty;
        /// <summary>
        /// Creates both radius properties before registering renderer support; both default to 2
        /// and bind one way.
        /// </summary>
        static StackedBarSeries()
        {
            RadiusXProperty = Xamarin.Forms.BindableProperty.Create("RadiusX", typeof(double), typeof(StackedBarSeries),
                2d,
                Xamarin.Forms.BindingMode.OneWay,
                new Xamarin.Forms.BindableProperty.ValidateValueDelegate((o, v) =>
                    {
                        // The validator runs on every assignment and records that RadiusX was set
                        // explicitly; the cast holds because the property is declared on this
                        // type.
                        var obj = (StackedBarSeries)o;
                        obj.MarkHasValue("RadiusX");
                        // Always accepts, so negative, zero or NaN radii are stored as given; any
                        // limits are left to whatever consumes the value.
                        return true;
                    }
                ),
                null, null, null, null);
            RadiusYProperty = Xamarin.Forms.BindableProperty.Create("RadiusY", typeof(double), typeof(StackedBarSeries),
                2d,
                Xamarin.Forms.BindingMode.OneWay,
                new Xamarin.Forms.BindableProperty.ValidateValueDelegate((o, v) =>
                    {
                        // Same assignment tracking as RadiusX, kept under its own name so the two
                        // radii are recorded separately.
                        var obj = (StackedBarSeries)o;
                        obj.MarkHasValue("RadiusY");
                        // Always accepts, so RadiusY is never limited here either.
                        return true;
                    }
                ),
                null, null, null, null);
            // Runs last, after both properties are assigned.
            DataChartXfRendererExternalObjectRegistration.Init();
        }

        /// <summary>
        /// Gets or sets the x corner radius for the bar, column, or fragment.
        /// </summary>
        /// <remarks>
        /// <para>The default <see cref="RadiusX"/> property value is 2.</para>
        /// </remarks>
        /// <seealso cref="RadiusY"/>
        public double RadiusX
        {
            get
            {
                // The cast to double holds because the property is created with typeof(double).
                return (double)GetValue(StackedBarSeries.RadiusXProperty);
            }
            set
            {
                SetValue(StackedBarSeries.RadiusXProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the y corner radius for the bar, column, or fragment.
        /// </summary>
        public double RadiusY
        {
            get
            {
                return (double)GetValue(StackedBarSeries.RadiusYProperty);
            }
            set
            {
                SetValue(StackedBarSeries.RadiusYProperty, value);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StackedBarSeries"/> class.
        /// </summary>
        public StackedBarSeries()
        {
        }
    }
}
