namespace Infragistics.Controls.Charts.Implementation {
	/// <summary>
	/// Represents a 100%-stacked spline area series of the XamDataChart control.
	/// </summary>

	internal class Stacked100SplineAreaSeries : StackedSplineAreaSeries, IStacked100Series
	{
		/// <summary>
		/// Constructs an instance of the Stacked100SplineAreaSeries class.
		/// </summary>
		public Stacked100SplineAreaSeries() {
			// Style lookup uses this exact type, not StackedSplineAreaSeries.
			base.DefaultStyleKey = typeof(Stacked100SplineAreaSeries);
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
			// Redraws without animation once the template parts exist.
			RenderSeries(doAnimation: false);
		}
		#region Overrides

		/// <summary>
		/// Prepares the data to be rendered.
		/// </summary>
		protected override void PrepareData()
		{
			base.PrepareData();
			// The 100% step comes after the base preparation and works on its result.
			Stacked100DataPreparer.PrepareData(this);
		}
		#endregion
	}
}
