namespace Infragistics.Controls.Charts.Implementation
{
	#region Using directives

	using System;
	using System.ComponentModel;
	using System.Linq;
	using Infragistics.Controls.Charts;
	using Infragistics.Controls.Charts.Primitives;
	using Infragistics.Graphics;
	using Infragistics.Graphics.Primitives;
	using Infragistics.Portable.Framework.Graphics;
	using Infragistics.Graphics.Shapes;
	using Infragistics.Portable.Graphics.Media;
	using Infragistics.Portable.Graphics.Metafiles;
	using Infragistics.Primitives;
	using Infragistics.Portable.Framework.Utilities;

	#endregion

	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class LineFragment : FragmentBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="LineFragment"/> class.
		/// </summary>
		internal LineFragment()
		{
			this.DefaultStyleKey = typeof(LineFragment);
		}

		/// <summary>
		/// Returns a new view instance for this fragment.
		/// </summary>
		protected override SeriesView CreateView()
		{
			return new LineFragmentView(this);
		}

        /// <summary>
        /// Accesses the <see cref="LineFragmentView"/> owned by this fragment.
        /// </summary>
		[Infragistics.Portable.Runtime.TSSuppressSynthesizedInitializer]
		internal LineFragmentView LineFragmentView { get; set; }

        /// <summary>
        /// Called when the view for this fragment is about to be created.
        /// </summary>
		protected override internal void OnViewCreated( SeriesView view )
		{
			base.OnViewCreated(view);

			// CreateView always makes a LineFragmentView, so this cast holds for views it creates.
			this.LineFragmentView = (LineFragmentView)view;
		}

		#region Implementation of abstract methods

		/// <summary>
		/// Tests only the filled band; the hit is the same for mouse and finger.
		/// </summary>
		protected bool TestRangeAreaOver(Infragistics.Portable.Point position, bool isFinger)
		{
			// The band's Data must be a PathGeometry, or this cast throws.
			PathGeometry area = (PathGeometry) this.LineFragmentView.polygon01.Data;

			if (TestOverPoly(position, area))
			{
				return  true;
			}


			return false;
		}

        /// <summary>
        /// Returns whether the series using this fragment can fill the fragment's area or render lines 
        /// with a width greater than 1.
        /// </summary>
		public override bool IsAreaOrLine { get { return true; } }

        /// <summary>
        /// Returns true if the <see cref="Point"/> is within the <see cref="Rect"/>.
        /// </summary>
        /// <param name="position">The <see cref="Point"/> to test.</param>
        /// <param name="isFinger">Indicates if the input type is a finger.</param>
		public override bool TestHit(Infragistics.Portable.Point position, bool isFinger)
		{
            // most of the time it will hit the strokes so check them first

			if (TestNearStrokes(position, isFinger))
				return true;

			// Checks run in order and the first hit wins: lines, then band, then markers.
			if (TestRangeAreaOver(position, isFinger))
				return true;

			if (TestMarkersOver(position, isFinger))
				return true;

			return false;

		}

		private bool TestNearStrokes(Infragistics.Portable.Point position, bool isFinger)
		{

			PathGeometry polyline0 = (PathGeometry)this.LineFragmentView.polyline0.Data;

			if (TestNearStroke(position, isFinger, polyline0))
				return true;

			PathGeometry polyline1 = (PathGeometry)this.LineFragmentView.polyline1.Data;

			if (TestNearStroke(position, isFinger, polyline1))
				return true;

			return false;
		}


		internal override CategoryMode PreferredCategoryMode(CategoryAxisBase axis)
		{
			return CategoryMode.Mode0;
		}

		protected override internal void ClearRendering(bool wipeClean, SeriesView view)
		{
			base.ClearRendering(wipeClean, view);


			// The base clears first, then this view's lines and band.
			LineFragmentView view2 = (LineFragmentView)view;
			view2.ClearLine();
		}

		internal override void RenderFrame(CategoryFrame frame, CategorySeriesView view)
		{
			base.RenderFrame(frame, view);

			// Must be set before the rasterize call below so it reflects this series' current x
			// axis.
			LineRasterizer.IsSortingAxis = this.XAxis is ISortingAxis;
			int bucketSize = view.BucketCalculator.BucketSize;

			// The caller must pass the view this fragment created; the as-cast gives null for any
			// other view.
			LineFragmentView view2 = view as LineFragmentView;

			// Draws both lines and the band between them from the same buckets, so they stay
			// aligned. The clipper gets the index of the last bucket, which is the count minus
			// one.
			LineRasterizer.RasterizePolylinePaths(view2.polyline0, view2.polygon01, view2.polyline1, frame.Buckets.Count, frame.Buckets, true, UnknownValuePlotting.DontPlot, GetLineClipper( frame.Buckets, frame.Buckets.Count - 1, view.Viewport, view.WindowRect), bucketSize, this.Resolution);
		}


		#endregion // Implementation of abstract methods
	}
}
