/*
 * Builds the view for a numeric angle axis, passing the model to the base view and also keeping it
 * in a property typed as NumericAngleAxis.
 */
using Infragistics.Portable.Components;
using Infragistics.Portable.Runtime;
namespace Infragistics.Controls.Charts.Implementation
{
    internal class NumericAngleAxisView : NumericAxisBaseView
    {
        #region Fields
        #endregion

        #region Properties
        [Weak]
        protected new NumericAngleAxis NumericAngleModel { get; set; }
        #endregion

        #region Constructors
        public NumericAngleAxisView(NumericAngleAxis model) : base(model) { NumericAngleModel = model; }
        #endregion
    }
}
