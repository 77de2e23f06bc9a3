using Infragistics.Controls.Charts;
using Infragistics.XamarinForms.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// A wrapper class to help with setting of properties between the Xamarin Forms element and it's concrete element native type.
    /// </summary>
    internal class XamPieChartMediator<TElement, TNative> : PieChartBaseMediator<TElement, TNative>
        where TElement : XamPieChart
        where TNative : PieChartView
    {
        /// <summary>
        /// Initializes an instance of <see cref="XamPieChartMediator"/>
        /// </summary>
        /// <param name="native">The concrete instance of <see cref="PieChartView"/> to create the mediator for.</param>
        internal XamPieChartMediator(TNative native) : base(native)
        {
        }

        #region Methods

        /// <summary>
        /// Called when the mediator changes Xamarin Forms owner.
        /// </summary>
        /// <param name="oldElement">The old element.</param>
        /// <param name="newElement">The new element.</param>
        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            // Adds no behaviour of its own; pie charts use the shared pie-chart base logic for
            // attaching and detaching.
            base.OnElementChanged(oldElement, newElement);
        }

        /// <summary>
        /// Called when a property of the XF Element changes.
        /// </summary>
        /// <param name="propertyName">The name of the changed property.</param>
        internal override void OnElementPropertyChanged(string propertyName)
        {
            // Every property is handled by the base mediator; names it does not handle are ignored
            // there.
            base.OnElementPropertyChanged(propertyName);
        }

        internal override void OnNativePropertyChanged(string propertyName)
        {
            // Native changes, including the empty-name refresh, are handled only by the base
            // mediator.
            base.OnNativePropertyChanged(propertyName);
        }

        #endregion //Methods
    }
}
