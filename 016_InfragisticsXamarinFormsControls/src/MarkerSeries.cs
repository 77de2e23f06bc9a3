/*
 * Gives marker-drawing series a set of bindable marker settings: the brush, outline and shape a
 * user sets, plus read-only Actual brush and outline values that only code inside this assembly
 * can write. Each user-settable property's validator records through MarkHasValue that it was
 * assigned and then accepts the value, so no value is ever rejected. The static constructor calls
 * the renderer registration Init before the type is first used.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
    public abstract class MarkerSeries : Series
    {
        #region Static


        /// <summary>
        /// Read-only properties are created with a key. Holding this internal key is the only way
        /// to set the value, while the public BindableProperty below is what bindings and GetValue
        /// read.
        /// </summary>
        internal static readonly Xamarin.Forms.BindablePropertyKey ActualMarkerBrushPropertyKey = Xamarin.Forms.BindableProperty.CreateReadOnly("ActualMarkerBrush", typeof(Brush), typeof(MarkerSeries), default(Brush));
        public static readonly Xamarin.Forms.BindableProperty ActualMarkerBrushProperty = ActualMarkerBrushPropertyKey.BindableProperty;
        internal static readonly Xamarin.Forms.BindablePropertyKey ActualMarkerOutlinePropertyKey = Xamarin.Forms.BindableProperty.CreateReadOnly("ActualMarkerOutline", typeof(Brush), typeof(MarkerSeries), default(Brush));
        public static readonly Xamarin.Forms.BindableProperty ActualMarkerOutlineProperty = ActualMarkerOutlinePropertyKey.BindableProperty;
        /// <summary>
        /// The validator is used only for its side effect: it flags MarkerBrush as explicitly
        /// assigned and returns true, so any Brush, null included, is stored.
        /// </summary>
        public static readonly Xamarin.Forms.BindableProperty MarkerBrushProperty = Xamarin.Forms.BindableProperty.Create("MarkerBrush", typeof(Brush), typeof(MarkerSeries), default(Brush),
            propertyChanged: null,
            validateValue: (o, v) =>
            {
                var me = (MarkerSeries)o;
                me.MarkHasValue("MarkerBrush");
                return true;
            });
        public static readonly Xamarin.Forms.BindableProperty MarkerOutlineProperty = Xamarin.Forms.BindableProperty.Create("MarkerOutline", typeof(Brush), typeof(MarkerSeries), default(Brush),
            propertyChanged: null,
            validateValue: (o, v) =>
            {
                var me = (MarkerSeries)o;
                me.MarkHasValue("MarkerOutline");
                return true;
            });
        /// <summary>
        /// The Charts. qualifier makes the default name the enum member rather than this class's
        /// MarkerType property; the default is None.
        /// </summary>
        public static readonly Xamarin.Forms.BindableProperty MarkerTypeProperty = Xamarin.Forms.BindableProperty.Create("MarkerType", typeof(MarkerType), typeof(MarkerSeries), Charts.MarkerType.None,
            propertyChanged: null,
            validateValue: (o, v) =>
            {
                var me = (MarkerSeries)o;
                me.MarkHasValue("MarkerType");
                return true;
            });
        #endregion

        #region Initialization
        /// <summary>
        /// Runs once, after the static field initializers above and before the first instance is
        /// made or any static member is used.
        /// </summary>
        static MarkerSeries()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
        }
        #endregion

        #region Constructor
        public MarkerSeries()
        {
        }
        #endregion

        
        #region Properties

        public Brush ActualMarkerBrush
        {
            get
            {
                return (Brush)GetValue(ActualMarkerBrushProperty);
            }
            // Sets through the key, because a SetValue on the read-only ActualMarkerBrushProperty
            // itself would throw InvalidOperationException.
            internal set
            {
                SetValue(ActualMarkerBrushPropertyKey, value);
            }
        }

        public Brush ActualMarkerOutline
        {
            get
            {
                return (Brush)GetValue(ActualMarkerOutlineProperty);
            }
            internal set
            {
                SetValue(ActualMarkerOutlinePropertyKey, value);
            }
        }

        public Brush MarkerBrush
        {
            get
            {
                return (Brush)GetValue(MarkerBrushProperty);
            }
            set
            {
                SetValue(MarkerBrushProperty, value);
            }
        }

        public Brush MarkerOutline
        {
            get
            {
                return (Brush)GetValue(MarkerOutlineProperty);
            }
            set
            {
                SetValue(MarkerOutlineProperty, value);
            }
        }

        public MarkerType MarkerType
        {
            get
            {
                return (MarkerType)GetValue(MarkerTypeProperty);
            }
            set
            {
                SetValue(MarkerTypeProperty, value);
            }
        }

        
        #endregion
    }
}
