using Infragistics.Controls.Gauges.Implementation;
using Infragistics.Portable.Runtime;
using System;
using FormatRadialGaugeLabelEventArgsImpl = Infragistics.Controls.Gauges.Implementation.FormatRadialGaugeLabelEventArgs;

namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// Provides information for the <see cref="T:RadialGauge.FormatLabel"/> event.
    /// </summary>
    public class FormatRadialGaugeLabelEventArgs : System.EventArgs, Infragistics.Portable.Runtime.IXFWidgetExternalObject
    {
        internal readonly FormatRadialGaugeLabelEventArgsImpl _implementation;

        /// <summary>
        /// Creates a new instance of the <see cref="FormatRadialGaugeLabelEventArgs"/>.
        /// </summary> 
        public FormatRadialGaugeLabelEventArgs() : this(new FormatRadialGaugeLabelEventArgsImpl())
        {
        }

        /// <summary>
        /// Links the pair both ways: the implementation gets a back-reference to this wrapper, and
        /// this wrapper reads and writes every property through the implementation.
        /// </summary>
        internal FormatRadialGaugeLabelEventArgs(FormatRadialGaugeLabelEventArgsImpl impl)
        {
            this._implementation = impl;
            // This back-reference lets the implementation side hand out this same wrapper instead
            // of building a new one.
            impl.XfExternalObject = this;
            
        }


        /// <summary>
        /// Gets the maximum string value before the transformation of the value at the label's location.
        /// </summary>
        public double ActualMaximumValue
        {
            get
            {
                return this.Implementation.ActualMaximumValue;
            }
            set
            {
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
        /// Gets the current angle.
        /// </summary>
        public double Angle
        {
            get
            {
                return this.Implementation.Angle;
            }
            // Summary says "Gets", but the setter writes through to the implementation object.
            set
            {
                this.Implementation.Angle = value;
            }
            
        }
        
        /// <summary>
        /// Gets the end angle of the current label.
        /// </summary>
        public double EndAngle
        {
            get
            {
                return this.Implementation.EndAngle;
            }
            set
            {
                this.Implementation.EndAngle = value;
            }
            
        }
        
        internal FormatRadialGaugeLabelEventArgsImpl Implementation
        {
            get
            {
                return this._implementation;
            }
            
        }
        /// <summary>
        /// Exposes the wrapped implementation through the interface only, so it stays off the
        /// public surface of the event args.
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
                return this.Implementation.Label;
            }
            // Handlers change the label text shown by assigning here; the value is stored on the
            // implementation, not on this wrapper.
            set
            {
                this.Implementation.Label = value;
            }
            
        }
        
        /// <summary>
        /// Gets the start angle of the current label.
        /// </summary>
        public double StartAngle
        {
            get
            {
                return this.Implementation.StartAngle;
            }
            set
            {
                this.Implementation.StartAngle = value;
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
        /// Touching the registration class runs its static constructor once, so the type-to-wrapper
        /// entries exist before any implementation object needs wrapping.
        /// </summary>
        static FormatRadialGaugeLabelEventArgs()
        {
            Infragistics.XamarinForms.Controls.Gauges.GaugeXFExternalObjectRegistration.Init();
;
        }
    }
    
}
