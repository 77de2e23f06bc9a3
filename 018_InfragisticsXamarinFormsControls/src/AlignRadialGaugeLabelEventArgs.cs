using Infragistics.Controls.Gauges.Implementation;
using AlignRadialGaugeLabelEventArgsImpl = Infragistics.Controls.Gauges.Implementation.AlignRadialGaugeLabelEventArgs;

namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// Provides information for the <see cref="T:RadialGauge.AlignLabel"/> event.
    /// </summary>
    public class AlignRadialGaugeLabelEventArgs : FormatRadialGaugeLabelEventArgs
    {
        /// <summary>
        /// Creates a new instance of the <see cref="AlignRadialGaugeLabelEventArgs"/> class.
        /// </summary> 
        public AlignRadialGaugeLabelEventArgs() : this(new AlignRadialGaugeLabelEventArgsImpl())
        {
        }

        /// <summary>
        /// Wraps an existing implementation object; the registration table uses this constructor
        /// when the implementation side raises the event and needs a wrapper.
        /// </summary>
        internal AlignRadialGaugeLabelEventArgs(AlignRadialGaugeLabelEventArgsImpl impl)
            : base(impl)
        {
        }
        /// <summary>
        /// The cast cannot fail because both constructors pass an
        /// AlignRadialGaugeLabelEventArgsImpl to the base class, which keeps it in a readonly
        /// field.
        /// </summary>
        internal AlignRadialGaugeLabelEventArgsImpl Implementation
        {
            get
            {
                return (AlignRadialGaugeLabelEventArgsImpl)this._implementation;
            }
        }

        /// <summary>
        /// Gets the height of the current Label.
        /// </summary>
        public double Height
        {
            get
            {
                return Implementation.Height;
            }
            // Despite the summary saying "Gets", the setter writes through to the implementation,
            // so handlers can change the size used for alignment.
            set
            {
                Implementation.Height = value;
            }
        }

        /// <summary>
        /// Gets the difference between the center of the label 
        /// and the center of the warped label on x axis.
        /// </summary>
        public double OffsetX
        {
            get
            {
                return Implementation.OffsetX;
            }
            // Writes go straight to the wrapped implementation object; this wrapper keeps no copy,
            // so the change is seen by whoever raised the event.
            set
            {
                Implementation.OffsetX = value;
            }
        }

        /// <summary>
        /// Gets the difference between the center of the label 
        /// and the center of the warped label on y axis.
        /// </summary>
        public double OffsetY
        {
            get
            {
                return Implementation.OffsetY;
            }
            set
            {
                Implementation.OffsetY = value;
            }
        }

        /// <summary>
        /// Gets the width of the current Label.
        /// </summary>
        public double Width
        {
            get
            {
                return Implementation.Width;
            }
            set
            {
                Implementation.Width = value;
            }
        }
    }
}
