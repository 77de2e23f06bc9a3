using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms;
using Xamarin.Forms;
using XfBrush = Infragistics.XamarinForms.Brush;

namespace Infragistics.XamarinForms.Controls.Gauges {
    /// <summary>
    /// Describes a linear range for an associated <see cref="XamLinearGauge"/> object.
    /// </summary>
    public class LinearGraphRange: ElementBase, Portable.Runtime.IXFWidgetExternalObject {
         /// <summary>
         /// This is the backing store for ConcreteObject. It is a plain field, not a bindable
         /// property, so setting it never calls MarkHasValue and never raises a property change.
         /// </summary>
         object _concreteObject;
        /// <summary>
        /// Identifies the <see cref="Brush"/> dependency property.
        /// </summary>
        public static readonly BindableProperty BrushProperty;
        /// <summary>
        /// Identifies the <see cref="EndValue"/> dependency property.
        /// </summary>
        public static readonly BindableProperty EndValueProperty;
        /// <summary>
        /// Identifies the <see cref="InnerEndExtent"/> dependency property.
        /// </summary>
        public static readonly BindableProperty InnerEndExtentProperty;
        /// <summary>
        /// Identifies the <see cref="InnerStartExtent"/> dependency property.
        /// </summary>
        public static readonly BindableProperty InnerStartExtentProperty;
        /// <summary>
        /// Identifies the <see cref="Name"/> dependency property.
        /// </summary>
        public static readonly BindableProperty NameProperty;
        /// <summary>
        /// Identifies the <see cref="OuterEndExtent"/> dependency property.
        /// </summary>
        public static readonly BindableProperty OuterEndExtentProperty;
        /// <summary>
        /// Identifies the <see cref="OuterStartExtent"/> dependency property.
        /// </summary>
        public static readonly BindableProperty OuterStartExtentProperty;
        /// <summary>
        /// Identifies the <see cref="Outline"/> dependency property.
        /// </summary>
        public static readonly BindableProperty OutlineProperty;
        /// <summary>
        /// Identifies the <see cref="StartValue"/> dependency property.
        /// </summary>
        public static readonly BindableProperty StartValueProperty;
        /// <summary>
        /// Identifies the <see cref="StrokeThickness"/> dependency property.
        /// </summary>
        public static readonly BindableProperty StrokeThicknessProperty;
        /// <summary>
        /// Initializes a new instance of the <see cref="LinearGraphRange"/> class.
        /// </summary>
        public LinearGraphRange(			) {
        }
        /// <summary>
        /// Static Initialization logic
        /// </summary>
        static LinearGraphRange(			) {
// Each validateValue delegate always returns true, so no value is ever rejected. Its only job is
// to call MarkHasValue with the property name, which records the property as set by the user
// before the value is stored. A renamed property must keep this string in step, or it will be
// recorded under the old name.
LinearGraphRange.BrushProperty = BindableProperty.Create("Brush", typeof(XfBrush), typeof(LinearGraphRange), null, BindingMode.TwoWay, delegate(BindableObject o, object v) { ((LinearGraphRange)o).MarkHasValue("Brush"); return true; }, null, null, null, null);
// Unset numeric properties default to double.NaN rather than 0, so 0 stays a real scale position.
// Every comparison with NaN is false, so check for it with double.IsNaN and never with ==.
LinearGraphRange.EndValueProperty = BindableProperty.Create("EndValue", typeof(double), typeof(LinearGraphRange), double.NaN, BindingMode.TwoWay, delegate(BindableObject o, object v) { ((LinearGraphRange)o).MarkHasValue("EndValue"); return true; }, null, null, null, null);
LinearGraphRange.InnerEndExtentProperty = BindableProperty.Create("InnerEndExtent", typeof(double), typeof(LinearGraphRange), double.NaN, BindingMode.TwoWay, delegate(BindableObject o, object v) { ((LinearGraphRange)o).MarkHasValue("InnerEndExtent"); return true; }, null, null, null, null);
LinearGraphRange.InnerStartExtentProperty = BindableProperty.Create("InnerStartExtent", typeof(double), typeof(LinearGraphRange), double.NaN, BindingMode.TwoWay, delegate(BindableObject o, object v) { ((LinearGraphRange)o).MarkHasValue("InnerStartExtent"); return true; }, null, null, null, null);
LinearGraphRange.NameProperty = BindableProperty.Create("Name", typeof(string), typeof(LinearGraphRange), null, BindingMode.TwoWay, delegate(BindableObject o, object v) { ((LinearGraphRange)o).MarkHasValue("Name"); return true; }, null, null, null, null);
LinearGraphRange.OuterEndExtentProperty = BindableProperty.Create("OuterEndExtent", typeof(double), typeof(LinearGraphRange), double.NaN, BindingMode.TwoWay, delegate(BindableObject o, object v) { ((LinearGraphRange)o).MarkHasValue("OuterEndExtent"); return true; }, null, null, null, null);
LinearGraphRange.OuterStartExtentProperty = BindableProperty.Create("OuterStartExtent", typeof(double), typeof(LinearGraphRange), double.NaN, BindingMode.TwoWay, delegate(BindableObject o, object v) { ((LinearGraphRange)o).MarkHasValue("OuterStartExtent"); return true; }, null, null, null, null);
LinearGraphRange.OutlineProperty = BindableProperty.Create("Outline", typeof(XfBrush), typeof(LinearGraphRange), null, BindingMode.TwoWay, delegate(BindableObject o, object v) { ((LinearGraphRange)o).MarkHasValue("Outline"); return true; }, null, null, null, null);
LinearGraphRange.StartValueProperty = BindableProperty.Create("StartValue", typeof(double), typeof(LinearGraphRange), double.NaN, BindingMode.TwoWay, delegate(BindableObject o, object v) { ((LinearGraphRange)o).MarkHasValue("StartValue"); return true; }, null, null, null, null);
// StrokeThickness is the only numeric property with a real default. It starts at 1, so an outline
// is drawn at one unit before anything is set.
LinearGraphRange.StrokeThicknessProperty = BindableProperty.Create("StrokeThickness", typeof(double), typeof(LinearGraphRange), 1d, BindingMode.TwoWay, delegate(BindableObject o, object v) { ((LinearGraphRange)o).MarkHasValue("StrokeThickness"); return true; }, null, null, null, null);
			// The registrations run after every BindableProperty field is assigned. The static
			// constructor finishes before the first instance is created or any static member is
			// used, so the factories are ready before XFInternalObject can ask for a native
			// object.
			GaugeXfRendererExternalObjectRegistration.Init();
			GaugeXFExternalObjectRegistration.Init();
		}


        /// <summary>
        /// Gets or sets a Brush to apply to the fill of the LinearGraphRange.
        /// </summary>
        public XfBrush Brush {
			get {
				// The cast reads back whatever was stored, and that is null while no brush has
				// been set.
				return (XfBrush)this.GetValue(BrushProperty);
			}
            set {
				this.SetValue(BrushProperty, value);


            }
        }
        /// <summary>
        /// Gets or sets the object inside the range.
        /// </summary>
        internal object ConcreteObject {
			get {
				return _concreteObject;
			}
            // Replacing this value does not notify anyone. Code that has already read
            // XFInternalObject keeps the object it was given.
            set {
				_concreteObject = value;
			}
        }
        /// <summary>
        /// Gets or sets the position along the XamLinearGauge scale that specifies where the range ends.
        /// </summary>
        public double EndValue {
			get {
				// The value returned is NaN until a value is set, so any arithmetic on it gives
				// NaN.
				return (double)this.GetValue(EndValueProperty);
			}
            set {
				this.SetValue(EndValueProperty, value);


            }
        }
        /// <summary>
        /// Gets or sets a percentage of the scale that specifies where the fill end of the inner portion of the extent of the range.
        /// </summary>
        public double InnerEndExtent {
			get {
				return (double)this.GetValue(InnerEndExtentProperty);
			}
            set {
				this.SetValue(InnerEndExtentProperty, value);


            }
        }
        /// <summary>
        /// Gets or sets a percentage of the scale that specifies where the fill starts of the inner portion of the extent of the range.
        /// </summary>
        public double InnerStartExtent {
			get {
				return (double)this.GetValue(InnerStartExtentProperty);
			}
            set {
				this.SetValue(InnerStartExtentProperty, value);


            }
        }
        /// <summary>
        /// Gets the underlying concrete object.
        /// </summary>
        object Portable.Runtime.IXFWidgetExternalObject.XFInternalObject {
			get {
				// The native object is created lazily, on the first read of XFInternalObject and
				// not in the constructor. Property values set before that read are held only in
				// this bindable object until then.
				if (ConcreteObject == null)
					CreateXfMediator();
				return WidgetUtilities.FromExternalObject(ConcreteObject);
			}
        }
        /// <summary>
        /// Gets or sets a user assigned name to this range.
        /// </summary>
        public string Name {
			get {
				return (string)this.GetValue(NameProperty);
			}
            set {
				this.SetValue(NameProperty, value);


            }
        }
        /// <summary>
        /// Gets or sets a percentage of the scale that specifies where the fill end of the outer portion of the extent of the range.
        /// </summary>
        public double OuterEndExtent {
			get {
				return (double)this.GetValue(OuterEndExtentProperty);
			}
            set {
				this.SetValue(OuterEndExtentProperty, value);


            }
        }
        /// <summary>
        /// Gets or sets a percentage of the scale that specifies where the fill starts of the outer portion of the extent of the range.
        /// </summary>
        public double OuterStartExtent {
			get {
				return (double)this.GetValue(OuterStartExtentProperty);
			}
            set {
				this.SetValue(OuterStartExtentProperty, value);


            }
        }
        /// <summary>
        /// Gets or sets a Brush to apply to the outline of the LinearGraphRange.
        /// </summary>
        public XfBrush Outline {
			get {
				return (XfBrush)this.GetValue(OutlineProperty);
			}
            set {
				this.SetValue(OutlineProperty, value);


            }
        }
        /// <summary>
        /// Gets or sets the position along the XamLinearGauge scale that specifies where the range starts.
        /// </summary>
        public double StartValue {
			get {
				return (double)this.GetValue(StartValueProperty);
			}
            set {
				this.SetValue(StartValueProperty, value);


            }
        }
        /// <summary>
        /// Gets or sets the thickness of the outline of the range.
        /// </summary>
        public double StrokeThickness {
			get {
				return (double)this.GetValue(StrokeThicknessProperty);
			}
            set {
				this.SetValue(StrokeThicknessProperty, value);


            }
        }
        
        void CreateXfMediator()
        {
			// This check repeats the one in the getter so that any other caller cannot link a
			// second mediator to the same range.
			if (ConcreteObject == null)
			{
				object platformOutput = null;
				if (platformOutput == null)
					platformOutput = Infragistics.Portable.Runtime.ExternalObjectFactory.NativeFromXf(this, null);


				// The mediator is built around the native object and then given this range as its
				// source. This is what ties the bindable values to the native drawing.
				Infragistics.Portable.Runtime.ExternalObjectFactory.CreateXfMediator(platformOutput).SetSource(this);
			}
        }
    }
}
