namespace Infragistics.Controls.Charts.Implementation
{
	using System.Linq;
	using Infragistics.Portable.Runtime;

	/// <summary>
    /// Specifies the minimization algorithm used for minimizing collisions
    /// between the <see cref="XyCalloutLayer"/> and <see cref="XyScatterSeries"   /> and other types of
	/// <see cref="XyCalloutLayer"   />
	/// </summary>
	[DontHide]
	[XamWidget]
	[WFWidget]
	// Note: Do not change the enum values as dependent code will break
	internal enum CalloutCollisionMode
	{
		/// <summary>
		/// Automatically selects the minimization algorithm, the choice is made by the
		/// number of markers to be laid out.
		/// </summary>
		Auto,

		/// <summary>
        /// Uses a simulated annealing algorithm for placing the <see cref="XyCalloutLayer"   /> within a chart.
		/// Use this if you want the layer to try to compute the placement
		/// of each <see cref="CalloutItem"   /> within the scatter.
		/// <para>Using this mode, the locations of the <see cref="CalloutItem"   /> may not be static
		/// and may for instance be recomputed when data or items are added/removed.</para>
		/// </summary>
		SimulatedAnnealing,

		/// <summary>
        /// Uses a greedy algorithm for placing the <see cref="XyCalloutLayer"   /> within a chart.
		/// Use this if you want the layer to place each <see cref="CalloutItem"   /> outside the
		/// scatter, adjusting the locations as needed to minimize collisions.
		/// <para>Using this mode, the locations of the <see cref="CalloutItem"/> may not be static
		/// and may for instance be recomputed when data or items are added/removed.</para>
		/// </summary>
		Greedy,

		/// <summary>
		/// Uses a greedy algorithm for placing the <see cref="XyCalloutLayer"   /> within a chart.
		/// Use this if you want the layer to place each <see cref="CalloutItem"   /> outside the
		/// scatter, adjusting the locations as needed to minimize collisions.
		/// While in Greedy or SimulatedAnnealing modes,
		/// the explictely set locations of the <see cref="CalloutItem"   /> may change,
		/// this mode attempts to keep the <see cref="CalloutItem"   /> at least as equidistant from each of the markers as it is set.
		/// <para>Using this mode, the locations of the <see cref="CalloutItem"   /> will not be exactly at the same distance from the markers
		/// as if the positions were specified explicitly, but will not overlap more than if they are specified explicitly.</para>
		/// </summary>
		GreedyCenterOfMass,
	}
}
