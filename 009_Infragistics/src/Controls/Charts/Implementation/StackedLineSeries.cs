using Infragistics.Controls.Charts;

namespace Infragistics.Controls.Charts.Implementation
{
	/// <summary>
	/// Represents a stacked line series of the XamDataChart control.
	/// </summary>
	[Infragistics.Portable.Runtime.WidgetCreatableNonLeafAttribute]
	internal class StackedLineSeries : HorizontalStackedSeriesBase
	{
		/// <summary>
		/// Constructs an instance of the StackedLineSeries class.
		/// </summary>
		public StackedLineSeries()
		{
            base.DefaultStyleKey = typeof(StackedLineSeries);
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
            // Without an items source no axis gets a range from this series.
            if (null == this.ItemsSource) {
                return null;
            }
            if (axis == this.XAxis) {
                // The X range runs over category indexes 0 to Count-1, for example 3 items give 0
                // to 2.
                return new AxisRange(0, this.FastItemsSource.Count-1);
            }
			if (axis == this.YAxis)
			{
                // Minimum and Maximum are only valid after PrepareData, so it must run before they
                // are read.
                this.PrepareData();
				return new AxisRange(Minimum, Maximum);
			}
			// Axes not bound to this series get null.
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
