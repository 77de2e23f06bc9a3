using Infragistics.Portable.Components;

namespace Infragistics.Controls.Charts.Implementation
{
    /// <summary>
    /// Represents a base class for stacked series with a horizontal stacking direction.
    /// </summary>
    internal abstract class HorizontalStackedSeriesBase : StackedSeriesBase {

        /// <summary>
        /// These names must match the names registered below, because PropertyUpdatedOverride
        /// compares incoming names against them.
        /// </summary>
        internal const string XAxisPropertyName = "XAxis";
        internal const string YAxisPropertyName = "YAxis";

		/// <summary>
		/// Identifies the <see cref="XAxis"/> dependency property.
		/// </summary>
        public static readonly DependencyProperty XAxisProperty =
            DependencyProperty.Register(XAxisPropertyName, typeof(CategoryAxisBase), typeof(HorizontalStackedSeriesBase),
                new PropertyMetadata(null,
        (sender, e) => ((HorizontalStackedSeriesBase)sender).RaisePropertyChanged(XAxisPropertyName, e.OldValue, e.NewValue)));
        [Infragistics.Portable.Runtime.WFSuppressWidgetMemberAttribute]
        [Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute]
        [Infragistics.Portable.Runtime.TSWidgetNameBindingAttribute("bindAxes:axes:Ig*AxisComponent")]  // in HTML widgets, this property can respond to arrays, supporting data binding to komposite's axes[]
        /// <summary>
        /// Gets or sets the XAxis for this series instance.
        /// </summary>
        public CategoryAxisBase XAxis
        {
            get { return (CategoryAxisBase)this.GetValue(XAxisProperty); }
            set { this.SetValue(XAxisProperty, value); }
        }
        /// <summary>
        /// Identifies the <see cref="YAxis"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty YAxisProperty =
            DependencyProperty.Register(YAxisPropertyName, typeof(NumericYAxis), typeof(HorizontalStackedSeriesBase),
                new PropertyMetadata(null,
        (sender, e) => ((HorizontalStackedSeriesBase)sender).RaisePropertyChanged(YAxisPropertyName, e.OldValue, e.NewValue)));

        [Infragistics.Portable.Runtime.TSWidgetNameBindingAttribute("bindAxes:axes:Ig*AxisComponent")]  // in komposite TS widgets, this property can respond to arrays, supporting data binding to komposite's axes[]
        [Infragistics.Portable.Runtime.WFSuppressWidgetMemberAttribute]
        [Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute]
        /// <summary>
        /// Gets or sets the YAxis for this series instance.
        /// </summary>
        public NumericYAxis YAxis
        {
            get { return (NumericYAxis)this.GetValue(YAxisProperty); }
            set { this.SetValue(YAxisProperty, value); }
        }
        #region Methods

        #region GetOffsetValue

        /// <summary>
        /// Gets the offset of the series.
        /// </summary>
        public override double GetOffsetValue()
        {
            // The offset is measured along the X axis because categories run horizontally in this
            // series.
            return this.FramePreparer.GetOffset(this.XAxis, this.View.WindowRect, this.View.Viewport, this.GetEffectiveViewport(this.View));
        }
        #endregion

        #region GetCategoryWidth

        /// <summary>
        /// Gets the width of a single category in the series.
        /// </summary>
        public override double GetCategoryWidth()
        {
            // The X axis must be set before this is called. A null XAxis throws
            // NullReferenceException.
            return this.XAxis.GetCategorySize(this.View.WindowRect, this.View.Viewport, this.GetEffectiveViewport(this.View));
        }
        #endregion

        internal override Axis GetXAxis()
        {
            return this.XAxis;
        }
        internal override Axis GetYAxis()
        {
            return this.YAxis;
        }

        /// <summary>
        /// Returns an array of the type that contains the X and Y axis of this series.
        /// </summary>
        public override Axis[] GetAxes()
        {
            // The order is always X first, then Y. Either entry is null when that axis is unset.
            return new Axis[] { this.GetXAxis(), this.GetYAxis() };
        }

        internal override bool UpdateNumericAxisRange()
        {
            // Returns false when there is no Y axis. Otherwise it returns whatever the axis'
            // UpdateRange reports.
            if (this.YAxis != null)
                return this.YAxis.UpdateRange();

            return false;
        }

        /// <summary>
        /// Updates the actual area fill opacity of the series based on the <see cref="AreaFillOpacity"/>
        /// property.
        /// </summary>
        protected internal override void UpdateActualAreaFillOpacity()
        {
            // Only a XamDataChart host supplies the default opacity. Under any other viewer
            // neither the parent nor the fragments change.
            var dataChart = this.SeriesViewer as XamDataChart;
            if (dataChart != null)
            {
                // A NaN AreaFillOpacity means the chart's default is used.
                this.ActualAreaFillOpacity = double.IsNaN(this.AreaFillOpacity) ? dataChart.ChartView.DefaultAreaFillOpacity : this.AreaFillOpacity;

                // Fragments update after the parent value is set, so they read the new value. Each
                // item in ActualSeries must be a StackedFragmentSeries, or the cast throws.
                foreach (StackedFragmentSeries sfs in this.ActualSeries)
                {
                    sfs.UpdateAreaFillOpacity();
                }
            }
        }

        #endregion
        /// <summary>
        /// Notification that a property has been updated.
        /// </summary>
        protected override void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue) {
            base.PropertyUpdatedOverride(sender, propertyName, oldValue, newValue);

            if (propertyName == XAxisPropertyName)
            {
                // This compares references, so assigning the same axis again does nothing.
                if (oldValue != newValue)
                {
                    // The old axis is deregistered before the new one is registered, so the series
                    // stops tracking the replaced axis. A null axis arrives here as null after the
                    // as-cast.
                    this.DeregisterForAxis(oldValue as Axis);
                    this.RegisterForAxis(newValue as Axis);
                    // Buckets depend on the current axes, so they are recalculated before
                    // rendering.
                    this.CategoryView.BucketCalculator.CalculateBuckets(this.Resolution);
                    this.RenderSeries(doAnimation: false);
                    this.NotifyThumbnailAppearanceChanged();
                }
            }
            else if (propertyName == YAxisPropertyName)
            {
                if (oldValue != newValue)
                {
                    this.DeregisterForAxis(oldValue as Axis);
                    this.RegisterForAxis(newValue as Axis);
                    this.CategoryView.BucketCalculator.CalculateBuckets(this.Resolution);
                    // The new Y axis has to take in this series' values. The range is updated
                    // before the redraw so rendering uses it.
                    this.UpdateNumericAxisRange();
                    this.RenderSeries(doAnimation: false);
                    this.NotifyThumbnailAppearanceChanged();
                }
            }
        }

        [Infragistics.Portable.Runtime.XamSuppressWidgetMemberAttribute]  // XAMLonly method - JS barchart uses different pattern for multiple axis support
        [Infragistics.Portable.Runtime.WFSuppressWidgetMemberAttribute]
        /// <summary>
        /// Returns true if the type passed can be used as a Y axis for this series.
        /// </summary>
        /// <param name="axis"></param>
        public bool CanUseAsYAxis(object axis)
        {
            // Accepts NumericYAxis and any type derived from it, nothing else.
            if (axis is NumericYAxis)
                return true;
            return false;
        }

        [Infragistics.Portable.Runtime.XamSuppressWidgetMemberAttribute]  // XAMLonly method - JS barchart uses different pattern for multiple axis support
        [Infragistics.Portable.Runtime.WFSuppressWidgetMemberAttribute]
        /// <summary>
        /// Returns true if the type passed can be used as an X axis for this series.
        /// </summary>
        /// <param name="axis"></param>
        public bool CanUseAsXAxis(object axis) {
            // Accepts CategoryXAxis and any date-time axis. Any other argument must be an Axis,
            // otherwise the cast throws.
            if (axis is CategoryXAxis || ((Axis)axis).IsDateTime)
                return true;
            return false;
        }
    }
}
