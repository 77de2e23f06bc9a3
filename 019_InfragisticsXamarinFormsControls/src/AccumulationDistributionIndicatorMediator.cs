/*
 * Binds an accumulation/distribution indicator element to its native counterpart without mapping
 * any property of its own. Each override forwards unchanged to the strategy-based indicator
 * mediator, so this type adds no handling beyond the base.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// This class is non-generic because it fixes both the element type and the native type.
    /// </summary>
    internal class AccumulationDistributionIndicatorMediator : 
        StrategyBasedIndicatorMediator<AccumulationDistributionIndicator, Infragistics.Controls.Charts.AccumulationDistributionIndicator> 
    {
        internal AccumulationDistributionIndicatorMediator(Infragistics.Controls.Charts.AccumulationDistributionIndicator native)
            : base(native)
        {
        }

        protected override void OnElementChanged(AccumulationDistributionIndicator oldElement, AccumulationDistributionIndicator newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }

        internal override void OnElementPropertyChanged(string propertyName)
        {
            base.OnElementPropertyChanged(propertyName);
        }

        internal override void OnNativePropertyChanged(string propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
        }
    }
}
