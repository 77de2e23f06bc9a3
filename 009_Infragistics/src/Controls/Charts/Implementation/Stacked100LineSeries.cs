namespace Infragistics.Controls.Charts.Implementation {
    /// <summary>
    /// Represents a 100%-stacked line series of the XamDataChart control.
    /// </summary>

    internal class Stacked100LineSeries : StackedLineSeries, IStacked100Series {
        /// <summary>
        /// Creates an instance of the Stacked100LineSeries class
        /// </summary>
        public Stacked100LineSeries() {
            // Keying the default style on this exact type picks the 100% line style instead of the
            // StackedLineSeries one.
            base.DefaultStyleKey = typeof(Stacked100LineSeries);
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
            // Redraws right after the template is applied, without animation.
            RenderSeries(doAnimation: false);
        }

        #region Overrides

        /// <summary>
        /// Prepares the data to be rendered.
        /// </summary>
        protected override void PrepareData() {
            base.PrepareData();
            // The order matters: the 100% step must follow the base preparation, which it builds
            // on.
            Stacked100DataPreparer.PrepareData(this);
        }
        #endregion
    }
}
