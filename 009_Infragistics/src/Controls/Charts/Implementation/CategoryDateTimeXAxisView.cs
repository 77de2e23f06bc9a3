/*
 * Supplies the view for a date-time category X axis and turns numeric axis values into label text.
 */
using System;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class CategoryDateTimeXAxisView : CategoryAxisBaseView
    {
        #region Properties
        [Weak]
        protected new CategoryDateTimeXAxis XModel { get; set; }
        #endregion

        #region Constructor
        public CategoryDateTimeXAxisView(CategoryDateTimeXAxis model) : base(model) { XModel = model; }
        #endregion

        /// <summary>
        /// The value is read as DateTime ticks with the fraction dropped, so 0 gives
        /// DateTime.MinValue. Out-of-range values make DateTime throw, and GetLabelValue must
        /// return a string or null.
        /// </summary>
        protected internal override string GetValueLabel(double value)
        {
            var label = GetLabelValue(new DateTime((long)value));
            return (string)label;
        }
    }
}
