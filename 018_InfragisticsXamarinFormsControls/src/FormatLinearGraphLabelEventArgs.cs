/*
 * Wraps an implementation-layer label event-args object so Xamarin.Forms handlers can read and
 * change a linear graph label's text, value and value range. Every public property reads or writes
 * straight through to that inner object, so the wrapper holds no label data of its own. The two
 * objects point at each other: the constructor stores this wrapper on the inner object, and
 * XFInternalObject hands the inner object back out. The static constructor triggers a registration
 * class whose static constructor fills ExternalObjectFactory.XFTable with one lambda per
 * implementation event-args type, each building the matching wrapper.
 */
using Infragistics.Controls.Gauges.Implementation;
using Infragistics.Portable.Runtime;
using System;
using FormatLinearGraphLabelEventArgsImpl = Infragistics.Controls.Gauges.Implementation.FormatLinearGraphLabelEventArgs;

namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// Provides information for the <see cref="T:LinearGraph.FormatLabel"/> event.
    /// </summary>
    public class FormatLinearGraphLabelEventArgs : System.EventArgs, Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        /// <summary>
        /// The wrapped object, fixed for the wrapper's lifetime because it is readonly;
        /// AlignLinearGraphLabelEventArgs casts this same field to its own narrower implementation
        /// type.
        /// </summary>
        internal readonly FormatLinearGraphLabelEventArgsImpl _implementation;

        /// <summary>
        /// Creates a new instance of the <see cref="FormatLinearGraphLabelEventArgs"/>.
        /// </summary> 
        public FormatLinearGraphLabelEventArgs() : this(new FormatLinearGraphLabelEventArgsImpl())
        {
        }

        /// <summary>
        /// Used both by the public constructor and by the factory lambdas registered below, which
        /// pass in an inner object that already exists.
        /// </summary>
        internal FormatLinearGraphLabelEventArgs(FormatLinearGraphLabelEventArgsImpl impl)
        {
            this._implementation = impl;
            // Back-reference from the inner object, so code that holds only the inner object can
            // reach this wrapper; a null impl throws NullReferenceException here.
            impl.XfExternalObject = this;
            
        }


        /// <summary>
        /// Gets the maximum string value before the transformation of the value at the label's location.
        /// </summary>
        public double ActualMaximumValue
        {
            get
            {
                // Reads the live value from the inner object on each access, so a value the gauge
                // sets on that object shows up here.
                return this.Implementation.ActualMaximumValue;
            }
            set
            {
                // A handler's write lands on the inner object itself, where code reading that
                // object sees it after the event returns.
                this.Implementation.ActualMaximumValue = value;
            }
            
        }
        
        /// <summary>
        /// Gets the minimum string value before the transformation of the value at the label's location.
        /// </summary>
        public double ActualMinimumValue
        {
            get
            {
                return this.Implementation.ActualMinimumValue;
            }
            set
            {
                this.Implementation.ActualMinimumValue = value;
            }
            
        }
        
        /// <summary>
        /// Typed access to _implementation; the derived Align class declares its own Implementation
        /// that casts the same field.
        /// </summary>
        internal FormatLinearGraphLabelEventArgsImpl Implementation
        {
            get
            {
                return this._implementation;
            }
            
        }
        /// <summary>
        /// Explicit interface member, reachable only through IXFWidgetExternalObject; it returns
        /// the wrapped object.
        /// </summary>
        object Infragistics.Portable.Runtime.IXFWidgetExternalObject.XFInternalObject
        {
            get
            {
                return this.Implementation;
            }
            
        }
        
        /// <summary>
        /// Gets and sets the content of the current label.
        /// </summary>
        public string Label
        {
            get
            {
                // Reads the label text currently held by the inner object.
                return this.Implementation.Label;
            }
            set
            {
                // Replacing Label is how a handler changes the text the inner object carries for
                // this label.
                this.Implementation.Label = value;
            }
            
        }
        
        /// <summary>
        /// Gets the current label value .
        /// </summary>
        public double Value
        {
            get
            {
                return this.Implementation.Value;
            }
            set
            {
                this.Implementation.Value = value;
            }
            
        }
        /// <summary>
        /// Runs once before the type is first used; calling the empty Init forces
        /// GaugeXFExternalObjectRegistration's static constructor, so the factory table is filled
        /// before any wrapper is needed.
        /// </summary>
        static FormatLinearGraphLabelEventArgs()
        {
            Infragistics.XamarinForms.Controls.Gauges.GaugeXFExternalObjectRegistration.Init();
;
        }
    }
    
}

namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// All its work happens in the static constructor; Init exists only so other types can trigger
    /// it.
    /// </summary>
    internal static class GaugeXFExternalObjectRegistration
    {
        static GaugeXFExternalObjectRegistration()
        {
            // RunClassConstructor runs DVXFExternalObjectRegistration's type initializer if it has
            // not run yet, so its registrations are in place before the ones below.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Infragistics.XamarinForms.Controls.DVXFExternalObjectRegistration).TypeHandle);
;
            // Each entry maps an implementation type to a lambda that casts the given object to
            // that type and wraps it; an object of another type would throw InvalidCastException.
            ExternalObjectFactory.XFTable.Add(typeof(Infragistics.Controls.Gauges.Implementation.AlignLinearGraphLabelEventArgs), (o) => { return new Infragistics.XamarinForms.Controls.Gauges.AlignLinearGraphLabelEventArgs((Infragistics.Controls.Gauges.Implementation.AlignLinearGraphLabelEventArgs)o); });
            ExternalObjectFactory.XFTable.Add(typeof(Infragistics.Controls.Gauges.Implementation.AlignRadialGaugeLabelEventArgs), (o) => { return new Infragistics.XamarinForms.Controls.Gauges.AlignRadialGaugeLabelEventArgs((Infragistics.Controls.Gauges.Implementation.AlignRadialGaugeLabelEventArgs)o); });
            ExternalObjectFactory.XFTable.Add(typeof(Infragistics.Controls.Gauges.Implementation.FormatLinearGraphLabelEventArgs), (o) => { return new Infragistics.XamarinForms.Controls.Gauges.FormatLinearGraphLabelEventArgs((Infragistics.Controls.Gauges.Implementation.FormatLinearGraphLabelEventArgs)o); });
            // Both format wrappers are registered here alongside both align wrappers, four entries
            // in all.
            ExternalObjectFactory.XFTable.Add(typeof(Infragistics.Controls.Gauges.Implementation.FormatRadialGaugeLabelEventArgs), (o) => { return new Infragistics.XamarinForms.Controls.Gauges.FormatRadialGaugeLabelEventArgs((Infragistics.Controls.Gauges.Implementation.FormatRadialGaugeLabelEventArgs)o); });
;
        }

        /// <summary>
        /// Empty on purpose: the first call triggers the static constructor, and later calls do
        /// nothing.
        /// </summary>
        internal static void Init()
        {
        }
    }
}
