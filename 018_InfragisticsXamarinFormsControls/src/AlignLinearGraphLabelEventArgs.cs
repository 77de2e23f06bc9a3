using Infragistics.Controls.Gauges.Implementation;
using AlignLinearGraphLabelEventArgsImpl = Infragistics.Controls.Gauges.Implementation.AlignLinearGraphLabelEventArgs;

namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// Provides information for the <see cref="T:LinearGraph.AlignLabel"/> event.
    /// </summary>
    public class AlignLinearGraphLabelEventArgs : FormatLinearGraphLabelEventArgs
    {
        /// <summary>
        /// Creates a new instance of the <see cref="AlignLinearGraphLabelEventArgs"/> class.
        /// </summary> 
        public AlignLinearGraphLabelEventArgs() : this(new AlignLinearGraphLabelEventArgsImpl())
        {
        }

        /// <summary>
        /// Wraps an existing implementation object; the registration table uses this constructor
        /// when the implementation side raises the event and needs a wrapper.
        /// </summary>
        internal AlignLinearGraphLabelEventArgs(AlignLinearGraphLabelEventArgsImpl impl)
            : base(impl)
        {
        }
        /// <summary>
        /// The cast cannot fail because both constructors pass an
        /// AlignLinearGraphLabelEventArgsImpl to the base class, which keeps it in a readonly
        /// field.
        /// </summary>
        internal AlignLinearGraphLabelEventArgsImpl Implementation
        {
            get
            {
                return (AlignLinearGraphLabelEventArgsImpl)this._implementation;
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
