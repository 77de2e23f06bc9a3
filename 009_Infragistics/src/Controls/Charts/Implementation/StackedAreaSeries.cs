using Infragistics.Controls.Charts;

namespace Infragistics.Controls.Charts.Implementation
{
	/// <summary>
	/// Represents a stacked area series of the XamDataChart control.
	/// </summary>
	[Infragistics.Portable.Runtime.WidgetCreatableNonLeafAttribute]
	internal class StackedAreaSeries : HorizontalStackedSeriesBase
	{
		/// <summary>
		/// Constructs an instance of the StackedAreaSeries class.
		/// </summary>
		public StackedAreaSeries()
		{
            base.DefaultStyleKey = typeof(StackedAreaSeries);
		}
		[Infragistics.Portable.Runtime.JAVASuppressWidgetMemberAttribute]  // not in HTML widget - override not exposed
		/// <summary>
		/// Invoked whenever application code or internal processes (such as a rebuilding layout pass) 
		/// call the <see cref="M:System.Windows.Controls.Control.ApplyTemplate">ApplyTemplate</see> method.
		/// In simplest terms, this means the method is called just before a UI element displays in an application. 
		/// For more information, see Remarks.
		/// </summary>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
            RenderSeries(doAnimation: false);
		}

		#region Overrides

		#region GetRange
		/// <summary>
		/// Gets a value indicating the minimum and maximum of all the values the series 
		/// has along one of the axes.
		/// </summary>
		/// <param name="axis">The axis to get the range for.</param>
		protected internal override AxisRange GetRange(Axis axis)
		{
            // With no items source the series adds no range on any axis. Null tells the caller to
            // ignore it.
            if (null == this.ItemsSource) {
                return null;
            }
            if (axis == this.XAxis) {
                // The X range covers category indexes, for example 5 items give 0 to 4. An empty
                // source gives 0 to -1.
                return new AxisRange(0, this.FastItemsSource.Count - 1);
            }
            if (axis == this.YAxis)
            {
                // Data is prepared first so that Minimum and Maximum hold the current stacked
                // values when they are read.
                this.PrepareData();
                return new AxisRange(Minimum, Maximum);
            }
			// Any axis other than the series' own X or Y axis gets no range.
			return null;
		}
		#endregion
		#endregion

        internal override CategoryMode PreferredCategoryMode(CategoryAxisBase axis)
        {
            return CategoryMode.Mode0;
        }
	}
}
