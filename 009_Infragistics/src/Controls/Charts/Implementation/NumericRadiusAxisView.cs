/*
 * Builds the view for a numeric radius axis. The constructor gives the model to the base view and
 * also stores it in a NumericRadiusAxis-typed property that hides the base member of that name.
 */
using Infragistics.Portable.Components;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class NumericRadiusAxisView : NumericAxisBaseView
    {
        #region Fields
        #endregion

        #region Properties
        [Weak]
        protected new NumericRadiusAxis NumericRadiusModel { get; set; }
        #endregion

        #region Constructors
        public NumericRadiusAxisView(NumericRadiusAxis model) : base(model) { NumericRadiusModel = model;  }
        #endregion
    }
}
