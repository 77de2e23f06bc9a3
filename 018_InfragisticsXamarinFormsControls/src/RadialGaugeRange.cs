/*
 * Bindable Xamarin.Forms element describing one band of a radial gauge: start and end values,
 * inner and outer extents at each end, fill and outline brushes, stroke thickness and a name. Each
 * property is backed by a BindableProperty whose validation callback passes that property's name
 * to MarkHasValue and then accepts the value. The inner object is created lazily: the first read
 * of XFInternalObject calls CreateXfMediator, which gets a native object from
 * ExternalObjectFactory and binds a mediator to this element. The static constructor initializes
 * both gauge registration classes before the type is used.
 */
using Infragistics.Controls.Gauges.Implementation;
using Infragistics.Portable.Runtime;

using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Gauges
{
    public class RadialGaugeRange
        : Infragistics.XamarinForms.Controls.ElementBase, 
        Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        /// <summary>
        /// The default is null, so a range with no brush assigned reads back null; the callback
        /// runs when a value is set and passes "Brush", matching the registered name.
        /// </summary>
        public static readonly BindableProperty BrushProperty = 
            BindableProperty.Create(
            "Brush",
            typeof(Infragistics.XamarinForms.Brush),
            typeof(Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange),
            null, 
            BindingMode.OneWay, 
            (bindable, value) =>	
                {
                    ((Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange)bindable).MarkHasValue("Brush");
                    // Returning true accepts every value, including null, so the callback only
                    // records the assignment.
                    return true;
                }
        );


        /// <summary>
        /// The default is NaN rather than 0, so an unset end value stays distinct from an explicit
        /// 0; test for it with double.IsNaN, because NaN never compares equal.
        /// </summary>
        public static readonly BindableProperty EndValueProperty = 
            BindableProperty.Create(
            "EndValue",
            typeof(double),
            typeof(Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange),
            double.NaN,
            BindingMode.OneWay,
            (bindable, value) =>	
                {
                    ((Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange)bindable).MarkHasValue("EndValue");
                    // The callback records the assignment even when the new value equals the old
                    // one.
                    return true;
                }
        );


        /// <summary>
        /// Inner extent at the end of the range; NaN until set.
        /// </summary>
        public static readonly BindableProperty InnerEndExtentProperty = 
            BindableProperty.Create(
            "InnerEndExtent",
            typeof(double),
            typeof(Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange),
            double.NaN,
            BindingMode.OneWay,
            (bindable, value) =>	
                {
                    ((Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange)bindable).MarkHasValue("InnerEndExtent");
                    return true;
                }
        );


        /// <summary>
        /// Inner extent at the start of the range, also NaN until set, so each of the four extents
        /// can be left unset independently.
        /// </summary>
        public static readonly BindableProperty InnerStartExtentProperty = 
            BindableProperty.Create(
            "InnerStartExtent",
            typeof(double),
            typeof(Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange),
            double.NaN,
            BindingMode.OneWay,
            (bindable, value) =>	
                {
                    ((Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange)bindable).MarkHasValue("InnerStartExtent");
                    return true;
                }
        );


        /// <summary>
        /// The default is null, so an unnamed range reads back null.
        /// </summary>
        public static readonly BindableProperty NameProperty = 
            BindableProperty.Create(
            "Name",
            typeof(string),
            typeof(Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange),
            null,
            BindingMode.OneWay,
            (bindable, value) =>	
                {
                    ((Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange)bindable).MarkHasValue("Name");
                    return true;
                }
        );


        /// <summary>
        /// Outer extent at the end of the range; NaN marks it unset.
        /// </summary>
        public static readonly BindableProperty OuterEndExtentProperty = 
            BindableProperty.Create(
            "OuterEndExtent",
            typeof(double),
            typeof(Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange),
            double.NaN,
            BindingMode.OneWay,
            (bindable, value) =>	
                {
                    ((Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange)bindable).MarkHasValue("OuterEndExtent");
                    return true;
                }
        );


        /// <summary>
        /// Outer extent at the start of the range, with the same NaN default.
        /// </summary>
        public static readonly BindableProperty OuterStartExtentProperty = 
            BindableProperty.Create(
            "OuterStartExtent",
            typeof(double),
            typeof(Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange),
            double.NaN,
            BindingMode.OneWay,
            (bindable, value) =>	
                {
                    ((Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange)bindable).MarkHasValue("OuterStartExtent");
                    return true;
                }
        );


        /// <summary>
        /// The outline brush defaults to null, like Brush.
        /// </summary>
        public static readonly BindableProperty OutlineProperty = 
            BindableProperty.Create(
            "Outline",
            typeof(Infragistics.XamarinForms.Brush),
            typeof(Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange),
            null, 
            BindingMode.OneWay, 
            (bindable, value) =>	
                {
                    ((Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange)bindable).MarkHasValue("Outline");
                    return true;
                }
        );


        /// <summary>
        /// The start value defaults to NaN, like EndValue.
        /// </summary>
        public static readonly BindableProperty StartValueProperty = 
            BindableProperty.Create(
            "StartValue",
            typeof(double),
            typeof(Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange),
            double.NaN,
            BindingMode.OneWay,
            (bindable, value) =>	
                {
                    ((Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange)bindable).MarkHasValue("StartValue");
                    return true;
                }
        );


        /// <summary>
        /// Unlike the other numeric properties, its default is 1.0; it must stay a double literal,
        /// because Xamarin.Forms rejects a default that does not match typeof(double).
        /// </summary>
        public static readonly BindableProperty StrokeThicknessProperty = 
            BindableProperty.Create(
            "StrokeThickness",
            typeof(double),
            typeof(Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange),
            1.0,
            BindingMode.OneWay,
            (bindable, value) =>	
                {
                    ((Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange)bindable).MarkHasValue("StrokeThickness");
                    return true;
                }
        );

        /// <summary>
        /// Creates no inner object; that is deferred until XFInternalObject is first read.
        /// </summary>
        public RadialGaugeRange()
        {
            
        }
        

        /// <summary>
        ///  Gets or sets the brush that is applied to the surface of this range.
        /// </summary>
        public Infragistics.XamarinForms.Brush Brush
        {
            get
            {
                // GetValue returns object; casting a null default to the Brush reference type
                // yields null.
                return(Infragistics.XamarinForms.Brush)GetValue(BrushProperty);
            }
            set
            {
                // SetValue triggers the validation callback, which records "Brush" as assigned.
                SetValue(BrushProperty, value);
            }

        }
        
        
        #region Internal stuff

        object Infragistics.Portable.Runtime.IXFWidgetExternalObject.XFInternalObject
        {
            get
            {
                // A null ConcreteObject is the signal that the mediator has not been created.
                if (this.ConcreteObject == null)
                {
                    this.CreateXfMediator();
                    
                }
                // Unwraps ConcreteObject through WidgetUtilities.FromExternalObject.
                return WidgetUtilities.FromExternalObject(this.ConcreteObject);
            }
        }
        
        /// <summary>
        ///  Gets or sets the value to use as the end of this range.
        /// </summary>
        public double EndValue
        {
            get
            {
                // Unboxes the stored double; the NaN default comes back as NaN.
                return(double)GetValue(EndValueProperty);
            }
            set
            {
                SetValue(EndValueProperty, value);
            }

        }
        
        
        /// <summary>
        ///  Gets or sets the inner extent of this range at its end.
        /// </summary>
        public double InnerEndExtent
        {
            get
            {
                // Reads the stored value or the NaN default.
                return(double)GetValue(InnerEndExtentProperty);
            }
            set
            {
                SetValue(InnerEndExtentProperty, value);
            }

        }
        
        
        /// <summary>
        ///  Gets or sets the inner extent of this range at its start.
        /// </summary>
        public double InnerStartExtent
        {
            get
            {
                // Same pattern as the other extents: unbox, with NaN when unset.
                return(double)GetValue(InnerStartExtentProperty);
            }
            set
            {
                SetValue(InnerStartExtentProperty, value);
            }

        }
        
        
        /// <summary>
        ///  Gets or sets the name of this range.
        /// </summary>
        public string Name
        {
            get
            {
                // Returns null when no name has been set.
                return(string)GetValue(NameProperty);
            }
            set
            {
                SetValue(NameProperty, value);
            }

        }
        
        
        /// <summary>
        ///  Gets or sets the outer extent of this range at its end.
        /// </summary>
        public double OuterEndExtent
        {
            get
            {
                // Reads the stored value or the NaN default.
                return(double)GetValue(OuterEndExtentProperty);
            }
            set
            {
                SetValue(OuterEndExtentProperty, value);
            }

        }

        /// <summary>
        ///  Gets or sets the outer extent of this range at its start.
        /// </summary>
        public double OuterStartExtent
        {
            get
            {
                // Reads the stored value or the NaN default.
                return(double)GetValue(OuterStartExtentProperty);
            }
            set
            {
                SetValue(OuterStartExtentProperty, value);
            }

        }

        /// <summary>
        ///  Gets or sets the brush that is applied to the outline of this range.
        /// </summary>
        public Infragistics.XamarinForms.Brush Outline
        {
            get
            {
                // Returns null when no outline has been assigned.
                return(Infragistics.XamarinForms.Brush)GetValue(OutlineProperty);
            }
            set
            {
                SetValue(OutlineProperty, value);
            }

        }
        
        
        /// <summary>
        ///  Gets or sets the value to use as the start of this range.
        /// </summary>
        public double StartValue
        {
            get
            {
                // Returns NaN until StartValue is assigned.
                return(double)GetValue(StartValueProperty);
            }
            set
            {
                SetValue(StartValueProperty, value);
            }

        }
        
        
        /// <summary>
        ///  Gets or sets the thickness of the outline when it is stroked.
        /// </summary>
        public double StrokeThickness
        {
            get
            {
                // Returns 1.0 until a thickness is assigned.
                return(double)GetValue(StrokeThicknessProperty);
            }
            set
            {
                SetValue(StrokeThicknessProperty, value);
            }

        }
        
        /// <summary>
        /// Typed as object and null until set; the getter above checks it to decide whether to
        /// create the mediator.
        /// </summary>
        internal object ConcreteObject { get; set; }

        private void CreateXfMediator()
        {
            // The null check makes repeated calls do nothing once ConcreteObject has been set.
            if (this.ConcreteObject == null)
            {
                object initObj = null;

                if(initObj == null)
                {
                    // Asks the factory for the native object that corresponds to this element.
                    initObj = ExternalObjectFactory.NativeFromXf(this, null);
                }

                var binding = ExternalObjectFactory.CreateXfMediator(initObj);
                // The mediator must exist before this element can be attached to it as the source.
                binding.SetSource(this);
            }    
        }

        /// <summary>
        /// Runs once before the type is first used.
        /// </summary>
        static RadialGaugeRange()
        {

            // Forces the renderer and event-args registrations, so their factory entries exist
            // before any range is wrapped.
            GaugeXfRendererExternalObjectRegistration.Init();
            GaugeXFExternalObjectRegistration.Init();
;
        }
        #endregion
    }
    
}
