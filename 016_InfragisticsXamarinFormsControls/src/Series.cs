using System.Collections;
using System.Collections.Generic;
using Infragistics.Core;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Brush = Infragistics.XamarinForms.Brush;
using Point = Xamarin.Forms.Point;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// The base class of every series: the data, brushes and legend entry it draws with, handed to the native series by the renderer.
    /// </summary>
    public abstract class Series : ElementBase, IXFWidgetExternalObject
    {
        private object _concreteObject;
        private ISeriesImplementation _implementation;

        public static readonly BindableProperty AreaFillOpacityProperty = BindableProperty.Create("AreaFillOpacity", typeof(double), typeof(Series), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((Series)o).MarkHasValue("AreaFillOpacity");
            return true;
        });

        public static readonly BindableProperty BrushProperty = BindableProperty.Create("Brush", typeof(Brush), typeof(Series), null, BindingMode.OneWay, (o, v) =>
        {
            ((Series)o).MarkHasValue("Brush");
            return true;
        });

        public static readonly BindableProperty HitTestModeProperty = BindableProperty.Create("HitTestMode", typeof(SeriesHitTestMode), typeof(Series), SeriesHitTestMode.Auto, BindingMode.OneWay, (o, v) =>
        {
            ((Series)o).MarkHasValue("HitTestMode");
            return true;
        });

        public static readonly BindableProperty IndexProperty = BindableProperty.Create("Index", typeof(int), typeof(Series), -1, BindingMode.OneWay, (o, v) =>
        {
            ((Series)o).MarkHasValue("Index");
            return true;
        });

        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create("ItemsSource", typeof(IEnumerable), typeof(Series), null, BindingMode.OneWay, (o, v) =>
        {
            ((Series)o).MarkHasValue("ItemsSource");
            return true;
        });

        public static readonly BindableProperty LegendProperty = BindableProperty.Create("Legend", typeof(LegendBase), typeof(Series), null, BindingMode.OneWay, (o, v) =>
        {
            ((Series)o).MarkHasValue("Legend");
            return true;
        });

        public static readonly BindableProperty LegendItemVisibilityProperty = BindableProperty.Create("LegendItemVisibility", typeof(Visibility), typeof(Series), Visibility.Visible, BindingMode.OneWay, (o, v) =>
        {
            ((Series)o).MarkHasValue("LegendItemVisibility");
            return true;
        });

        public static readonly BindableProperty MouseOverEnabledProperty = BindableProperty.Create("MouseOverEnabled", typeof(bool), typeof(Series), true, BindingMode.OneWay, (o, v) =>
        {
            ((Series)o).MarkHasValue("MouseOverEnabled");
            return true;
        });

        public static readonly BindableProperty OutlineProperty = BindableProperty.Create("Outline", typeof(Brush), typeof(Series), null, BindingMode.OneWay, (o, v) =>
        {
            ((Series)o).MarkHasValue("Outline");
            return true;
        });

        public static readonly BindableProperty ResolutionProperty = BindableProperty.Create("Resolution", typeof(double), typeof(Series), 1.0, BindingMode.OneWay, (o, v) =>
        {
            ((Series)o).MarkHasValue("Resolution");
            return true;
        });

        public static readonly BindableProperty SeriesViewerProperty = BindableProperty.Create("SeriesViewer", typeof(SeriesViewer), typeof(Series), null, BindingMode.OneWay, (o, v) =>
        {
            ((Series)o).MarkHasValue("SeriesViewer");
            return true;
        });

        public static readonly BindableProperty ThicknessProperty = BindableProperty.Create("Thickness", typeof(double), typeof(Series), 1.5, BindingMode.OneWay, (o, v) =>
        {
            ((Series)o).MarkHasValue("Thickness");
            return true;
        });

        public static readonly BindableProperty TitleProperty = BindableProperty.Create("Title", typeof(object), typeof(Series), null, BindingMode.OneWay, (o, v) =>
        {
            ((Series)o).MarkHasValue("Title");
            return true;
        });

        public static readonly BindableProperty ToolTipTemplateProperty = BindableProperty.Create("ToolTipTemplate", typeof(DataTemplate), typeof(Series), null, BindingMode.OneWay, (o, v) =>
        {
            ((Series)o).MarkHasValue("ToolTipTemplate");
            return true;
        });

        public static readonly BindableProperty TransitionDurationProperty = BindableProperty.Create("TransitionDuration", typeof(int), typeof(Series), 0, BindingMode.OneWay, (o, v) =>
        {
            ((Series)o).MarkHasValue("TransitionDuration");
            return true;
        });

        public static readonly BindableProperty TransitionEasingFunctionProperty = BindableProperty.Create("TransitionEasingFunction", typeof(EasingFunctionHandler), typeof(Series), null, BindingMode.OneWay, (o, v) =>
        {
            ((Series)o).MarkHasValue("TransitionEasingFunction");
            return true;
        });

        public static readonly BindableProperty TransitionInDurationProperty = BindableProperty.Create("TransitionInDuration", typeof(int), typeof(Series), 0, BindingMode.OneWay, (o, v) =>
        {
            ((Series)o).MarkHasValue("TransitionInDuration");
            return true;
        });

        public static readonly BindableProperty TransitionInEasingFunctionProperty = BindableProperty.Create("TransitionInEasingFunction", typeof(EasingFunctionHandler), typeof(Series), null, BindingMode.OneWay, (o, v) =>
        {
            ((Series)o).MarkHasValue("TransitionInEasingFunction");
            return true;
        });

        public static readonly BindableProperty TransitionInSpeedTypeProperty = BindableProperty.Create("TransitionInSpeedType", typeof(TransitionInSpeedType), typeof(Series), TransitionInSpeedType.Auto, BindingMode.OneWay, (o, v) =>
        {
            ((Series)o).MarkHasValue("TransitionInSpeedType");
            return true;
        });

        static Series()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
            DataChartXFExternalObjectRegistration.Init();
        }

        protected internal Series()
        {
        }

        /// <summary>
        /// The native object the renderer's mediator created for this element (set by the mediator).
        /// </summary>
        internal object ConcreteObject
        {
            get { return this._concreteObject; }
            set { this._concreteObject = value; }
        }

        /// <summary>
        /// The mediator that stands for the native object; null until the element is rendered.
        /// </summary>
        internal ISeriesImplementation Implementation
        {
            get { return this._implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get
            {
                // Asking for the native object makes it, with the mediator that keeps it in step.
                if (this.ConcreteObject == null)
                {
                    this.CreateXfMediator();
                }
                return WidgetUtilities.FromExternalObject(this.ConcreteObject);
            }
        }

        /// <summary>
        /// Makes the native object for this element and binds a mediator to it; the mediator sets ConcreteObject.
        /// </summary>
        private void CreateXfMediator()
        {
            if (this.ConcreteObject == null)
            {
                object nativeInstance = ExternalObjectFactory.NativeFromXf(this, null);
                IXFMediator mediator = ExternalObjectFactory.CreateXfMediator(nativeInstance);
                if (mediator != null)
                {
                    mediator.SetSource(this);
                }
            }
        }

        internal virtual void InitializeImplementation(ISeriesImplementation newImpl)
        {
            this._implementation = newImpl;
        }

        public double AreaFillOpacity
        {
            get { return (double)GetValue(AreaFillOpacityProperty); }
            set { SetValue(AreaFillOpacityProperty, value); }
        }

        public Brush Brush
        {
            get { return (Brush)GetValue(BrushProperty); }
            set { SetValue(BrushProperty, value); }
        }

        public SeriesHitTestMode HitTestMode
        {
            get { return (SeriesHitTestMode)GetValue(HitTestModeProperty); }
            set { SetValue(HitTestModeProperty, value); }
        }

        public int Index
        {
            get { return (int)GetValue(IndexProperty); }
            set { SetValue(IndexProperty, value); }
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public LegendBase Legend
        {
            get { return (LegendBase)GetValue(LegendProperty); }
            set { SetValue(LegendProperty, value); }
        }

        public Visibility LegendItemVisibility
        {
            get { return (Visibility)GetValue(LegendItemVisibilityProperty); }
            set { SetValue(LegendItemVisibilityProperty, value); }
        }

        public bool MouseOverEnabled
        {
            get { return (bool)GetValue(MouseOverEnabledProperty); }
            set { SetValue(MouseOverEnabledProperty, value); }
        }

        public Brush Outline
        {
            get { return (Brush)GetValue(OutlineProperty); }
            set { SetValue(OutlineProperty, value); }
        }

        public double Resolution
        {
            get { return (double)GetValue(ResolutionProperty); }
            set { SetValue(ResolutionProperty, value); }
        }

        public SeriesViewer SeriesViewer
        {
            get { return (SeriesViewer)GetValue(SeriesViewerProperty); }
            set { SetValue(SeriesViewerProperty, value); }
        }

        public double Thickness
        {
            get { return (double)GetValue(ThicknessProperty); }
            set { SetValue(ThicknessProperty, value); }
        }

        public object Title
        {
            get { return (object)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public DataTemplate ToolTipTemplate
        {
            get { return (DataTemplate)GetValue(ToolTipTemplateProperty); }
            set { SetValue(ToolTipTemplateProperty, value); }
        }

        public int TransitionDuration
        {
            get { return (int)GetValue(TransitionDurationProperty); }
            set { SetValue(TransitionDurationProperty, value); }
        }

        public EasingFunctionHandler TransitionEasingFunction
        {
            get { return (EasingFunctionHandler)GetValue(TransitionEasingFunctionProperty); }
            set { SetValue(TransitionEasingFunctionProperty, value); }
        }

        public int TransitionInDuration
        {
            get { return (int)GetValue(TransitionInDurationProperty); }
            set { SetValue(TransitionInDurationProperty, value); }
        }

        public EasingFunctionHandler TransitionInEasingFunction
        {
            get { return (EasingFunctionHandler)GetValue(TransitionInEasingFunctionProperty); }
            set { SetValue(TransitionInEasingFunctionProperty, value); }
        }

        public TransitionInSpeedType TransitionInSpeedType
        {
            get { return (TransitionInSpeedType)GetValue(TransitionInSpeedTypeProperty); }
            set { SetValue(TransitionInSpeedTypeProperty, value); }
        }
    }
}
