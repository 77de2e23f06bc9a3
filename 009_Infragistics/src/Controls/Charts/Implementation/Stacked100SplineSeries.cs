namespace Infragistics.Controls.Charts.Implementation {
    /// <summary>
    /// Represents a 100%-stacked spline series of the XamDataChart control.
    /// </summary>
    internal class Stacked100SplineSeries : StackedSplineSeries, IStacked100Series {
        /// <summary>
        /// Constructs an instance of the Stacked100SplineSeries class.
        /// </summary>
        public Stacked100SplineSeries() {
            // Keying the default style on this exact type picks the 100% spline style rather than
            // the StackedSplineSeries one.
            base.DefaultStyleKey = typeof(Stacked100SplineSeries);
        }
        [Infragistics.Portable.Runtime.JAVASuppressWidgetMemberAttribute]  // not in HTML widget - override not exposed
        /// <summary>
        /// Invoked whenever application code or internal processes (such as a rebuilding layout pass) 
        /// call the <see cref="M:System.Windows.Controls.Control.ApplyTemplate">ApplyTemplate</see> method.
        /// In simplest terms, this means the method is called just before a UI element displays in an application. 
        /// For more information, see Remarks.
        /// </summary>
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            // Redraws as soon as the template is applied, without animation.
            RenderSeries(doAnimation: false);
        }

        #region Overrides

        /// <summary>
        /// Prepares the data to be rendered.
        /// </summary>
        protected override void PrepareData() {
            base.PrepareData();
            // The order is required: the base preparation runs first, then the 100% step works on
            // its result.
            Stacked100DataPreparer.PrepareData(this);
        }
        #endregion
    }
}
