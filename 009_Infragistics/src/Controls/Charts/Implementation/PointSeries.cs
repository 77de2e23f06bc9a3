/*
 * A horizontal anchored category series drawn as points. It builds a PointSeriesView, keeps a
 * typed reference to that view, and in TestHit reports a hit only when a marker lies under the
 * given position.
 */
using Infragistics.Portable;
namespace Infragistics.Controls.Charts.Implementation
{
	internal sealed class PointSeries : HorizontalAnchoredCategorySeries
	{
		#region Public Methods



		/// <summary>
		/// Constructs a new instance of the type with the default values.
		/// </summary>
		public PointSeries()
		{
			this.DefaultStyleKey = typeof( PointSeries );
		}
		#endregion

		#region Protected Methods

		protected override SeriesView CreateView()
		{
			return new PointSeriesView( this );
		}
		#endregion
		#region Internal Properties
		[Infragistics.Portable.Runtime.TSSuppressSynthesizedInitializer()]
		internal PointSeriesView PointView { get; set; }
		#endregion

		#region Overrides

		internal protected override void OnViewCreated( SeriesView view )
		{
			base.OnViewCreated( view );
			// Set after the base handling of the new view has run. The cast throws if the view is
			// not a PointSeriesView, which CreateView always supplies.
			this.PointView = (PointSeriesView)view;
		}

		public override bool TestHit( Point position, bool isFinger )
		{
			var pos = this.ToWorldPosition( position );

			this.GetSeriesValuePosition( pos, true, false );

			// The marker test gets the original position rather than the world position computed
			// above, so only markers decide the result.
			if ( this.TestMarkersOver( position, isFinger ) )
			{
				return true;
			}

			return false;
		}


		protected override void PropertyUpdatedOverride( object sender, string propertyName, object oldValue, object newValue )
		{
			base.PropertyUpdatedOverride( sender, propertyName, oldValue, newValue );
		}

		/// <summary>
		/// Markers stay the preferred display here, and TestHit above finds hits only through them.
		/// </summary>
		public override bool IsMarkerlessDisplayPreferred
		{
			get
			{
				return false;
			}
		}
		#endregion
	}
}
