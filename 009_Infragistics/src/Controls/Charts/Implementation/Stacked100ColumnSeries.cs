namespace Infragistics.Controls.Charts.Implementation {
    /// <summary>
    /// Represents a 100%-stacked column series of the XamDataChart control.
    /// </summary>

    internal class Stacked100ColumnSeries : StackedColumnSeries, IStacked100Series {
        /// <summary>
        /// Creates an instance of the Stacked100ColumnSeries class
        /// </summary>
        public Stacked100ColumnSeries() {
            // Keying the default style on this exact type makes the control pick up the 100%
            // column style instead of the one for StackedColumnSeries.
            base.DefaultStyleKey = typeof(Stacked100ColumnSeries);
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
            // Redraws as soon as the template is applied and skips animation, so the first frame
            // shows the final layout.
            RenderSeries(doAnimation: false);
        }

        /// <summary>
        /// Creates a series view attached to this series.
        /// </summary>
        protected override SeriesView CreateView() {
            return new Stacked100ColumnSeriesView(this);
        }

        [Infragistics.Portable.Runtime.TSSuppressSynthesizedInitializerAttribute]
        internal Stacked100ColumnSeriesView Stacked100ColumnView { get; set; }
        /// <summary>
        /// Called when a new series view is created.
        /// </summary>
        protected internal override void OnViewCreated(SeriesView view) {
            base.OnViewCreated(view);
            // The cast assumes CreateView produced this view. A view of any other type throws
            // InvalidCastException here.
            Stacked100ColumnView = (Stacked100ColumnSeriesView)view;
        }

        #region Overrides

        internal override CategorySeriesView GetSeriesView() {
            return Stacked100ColumnView;
        }

        /// <summary>
        /// Prepares the data to be rendered.
        /// </summary>
        protected override void PrepareData() {
            base.PrepareData();
            // Runs after the base pass so the 100% step works on the data the base pass has just
            // prepared.
            Stacked100DataPreparer.PrepareData(this);
        }
        #endregion
    }
}
