namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
	/// <div class="wpceltext">
	/// Visualizes a model as a stacked 100% area for each value.
	/// </div>
	/// </summary>
    /// <hideProperties mapTo="ValueMemberAsString,ItemsSource,ItemTemplate,ItemToolTipTemplate,ActualItemToolTipTemplate,ActualToolTipTemplate,ActualItemTemplate"/>
    public class Stacked100AreaSeries : StackedAreaSeries
    {
        /// <summary>
		/// <div class="personStinger">
		/// Initializes a new instance of the <see cref="Stacked100AreaSeries" /> class.
		/// </div>
		/// </summary>
        public Stacked100AreaSeries()
        {
        }
        /// <summary>
        /// Each concrete series registers renderer support in its own static constructor, so
        /// creating this type alone is enough to bring in rendering support.
        /// </summary>
        static Stacked100AreaSeries()
        {
            // Also reached through the base class constructors, so Init is called repeatedly and
            // must tolerate repeated calls.
            DataChartXfRendererExternalObjectRegistration.Init();
        }
    }
}
