/*
 * Public wrapper for a stacked line series. The public constructor creates a new implementation
 * object, the internal one passes an existing one to the horizontal stacked-series base, and the
 * typed Implementation property gives derived code the line-specific type.
 */
namespace Infragistics.Controls.Charts
{
    /// <summary>
	/// Represents a stacked series that plots lines.
	/// </summary>
	public class StackedLineSeries : Infragistics.Controls.Charts.HorizontalStackedSeriesBase
	{
        #region Constructor

        /// <summary>
        /// Initializes an instance of <see cref="StackedLineSeries"/>.
        /// </summary>
        public StackedLineSeries()
            : this(new Infragistics.Controls.Charts.Implementation.StackedLineSeries())
        {
        }

        #region Internal Constructors\Initialization

        internal StackedLineSeries(Infragistics.Controls.Charts.Implementation.StackedLineSeries impl)
            : base(impl)
        {
        }

        #endregion

        #endregion

        #region IWidgetExternalObject implementation

        /// <summary>
        /// Hides the base Implementation with the line-specific type. The cast holds because the
        /// only constructor accepts that type.
        /// </summary>
        internal new Infragistics.Controls.Charts.Implementation.StackedLineSeries Implementation
        {
            get
            {
                return (Infragistics.Controls.Charts.Implementation.StackedLineSeries)this._implementation;
            }
        }



        #endregion IWidgetExternalObject implementation


        #region Override implementation of IDynamicPropertyHelper

        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            // Declares no property names of its own, so every name is filtered and raised by the
            // base classes.
            base.OnImplementation_PropertyChanged(propertyName);
        }

        #endregion
    }


}
