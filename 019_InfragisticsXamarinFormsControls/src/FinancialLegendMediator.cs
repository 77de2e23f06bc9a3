/*
 * Connects a Xamarin.Forms financial legend to the native legend that FinancialLegendRenderer
 * creates. It adds no behaviour of its own: the constructor and every hook pass straight to the
 * legend base mediator.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using Infragistics.XamarinForms.Controls.Charts.Internal;

	// This is the Android counterpart for Infragistics.Controls.Charts.FinancialLegend
    internal class FinancialLegendMediator<TElement, TNative> : LegendBaseMediator<TElement, TNative>
        where TElement : FinancialLegend
        where TNative : Infragistics.Controls.Charts.FinancialLegend
    {
        #region Constructors and Finalizers

        internal FinancialLegendMediator(TNative native)
            : base(native)
        {
        }

        #endregion Constructors and Finalizers

        #region Methods and Events

        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }
        


        /// <summary>
        /// Copies nothing itself. Each property name, null included, is handed to the base mediator
        /// unchanged.
        /// </summary>
        internal override void OnElementPropertyChanged(string propertyName)
        {
            base.OnElementPropertyChanged(propertyName);
        }


        internal override void OnNativePropertyChanged(string propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
        }

        #endregion Methods and Events
    }
}
