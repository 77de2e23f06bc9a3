namespace Infragistics.Controls.Charts
{
    using Infragistics.Core;
    using Infragistics.Core.Media;
    using Infragistics.Core.Primitives;
    using Infragistics.Core.Layouts;
    using Infragistics.Core.Delegates;

    /// <summary>
    /// Represents linear axis that converts the numeric values to pixel coordinates using either logarithmic or linear scale.
    /// </summary>
    public abstract class StraightNumericAxisBase : Infragistics.Controls.Charts.NumericAxisBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the StraightNumericAxisBase type.
        /// </summary>
        /// <param name="impl">The wrapped implementation object.</param>
        internal StraightNumericAxisBase(Infragistics.Controls.Charts.Implementation.StraightNumericAxisBase impl) : base(impl) { }

        #endregion Constructor

        #region IWidgetExternalObject implementation

        /// <summary>
        /// Narrower view of the field stored by the base chain. The cast holds because the
        /// constructor accepts only an engine StraightNumericAxisBase.
        /// </summary>
        internal new Infragistics.Controls.Charts.Implementation.StraightNumericAxisBase Implementation
        {
            get
            {
                return (Infragistics.Controls.Charts.Implementation.StraightNumericAxisBase)this._implementation;
            }
        }



        #endregion IWidgetExternalObject implementation

        #region ScaleMode

        /// <summary>
        /// Gets or set value for determining whether axis should use linear or logarithmic scale.
        /// </summary>
        public Infragistics.Controls.Charts.NumericScaleMode ScaleMode
        {
            get
            {
                return (Infragistics.Controls.Charts.NumericScaleMode)this.Implementation.ScaleMode;
            }

            set
            {
                // Forwarded without validation; switching between linear and logarithmic scale is
                // handled wholly by the engine.
                this.Implementation.ScaleMode = (Infragistics.Controls.Charts.Implementation.NumericScaleMode)value;
            }
        }



        #endregion //ScaleMode


        #region Override implementation of IDynamicPropertyHelper

        /// <summary>
        /// Base names are relayed first, then ScaleMode. Subclasses that override this must call
        /// the base, or ScaleMode changes go unreported.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);

            switch (propertyName)
            {
                case "ScaleMode":
                    this.OnPropertyChanged(propertyName);
                    break;
            }
        }

        #endregion
    }
}
