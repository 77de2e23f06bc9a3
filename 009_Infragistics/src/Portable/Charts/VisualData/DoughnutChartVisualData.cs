/*
 * Holds a snapshot of a rendered doughnut chart as a tree of plain objects and turns it into
 * script-style object text. DoughnutChartVisualData holds the series list; each
 * RingSeriesVisualData holds rings, each RingVisualData holds arcs, and the arcs hold
 * SliceVisualData entries. Every level has a Serialize method that builds its text in its own
 * StringBuilder and embeds the text of its children. Every level also has a ScaleFromDevicePixels
 * method that converts its lengths and passes the options down. ScaleByViewport walks the same
 * tree from the top and rewrites each slice's origins relative to the chart's viewport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using Infragistics.Portable.VisualData;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable.Charts.VisualData
{
	[DontObfuscate]
	public class SliceVisualData
	{
        
        public PieSliceVisualData PieSlice { get; set; }

        
        public BrushAppearanceData Outline { get; set; }

        
        public DoughnutChartLabelVisualData LabelVisualData {get;set;}
		
		
		public PrimitiveVisualData BackgroundPath {get;set;}

		
		public PointData Origin { get; set; }

		
		public PointData ExplodedOrigin { get; set; }

		
		public bool IsExploded { get; set; }

		
		public bool IsSelected { get; set; }

		
		public int Index { get; set; }

		
		public double Radius { get; set; }

		
		public double StartAngle { get; set; }

		
		public double EndAngle { get; set; }

		
		public bool Visibility { get; set; }

		/// <summary>
		/// Turns both origins into fractions of the viewport. With viewport left 50, top 0, width
		/// 200 and height 400, an origin at (150, 100) becomes (0.5, 0.25). Both origins must be
		/// set, and a viewport of zero width or height yields infinite or NaN coordinates.
		/// </summary>
		public void ScaleByViewport(RectData viewport)
		{
			this.Origin = new PointData((Origin.X - viewport.Left) / viewport.Width, (Origin.Y - viewport.Top) / viewport.Height);

			
			this.ExplodedOrigin = new PointData((ExplodedOrigin.X - viewport.Left) / viewport.Width, (ExplodedOrigin.Y - viewport.Top) / viewport.Height);
		}



		/// <summary>
		/// _output and _firstTag are scratch state for Serialize; each call resets both, so nothing
		/// carries over between calls.
		/// </summary>
		private StringBuilder _output;

		private bool _firstTag;
		/// <summary>
		/// Writes the separator before every entry except the first, which gives comma-separated
		/// pairs with no trailing comma.
		/// </summary>
		private void beginTag()
		{
			if (_firstTag)
				_firstTag = false;
			else
				this._output.Append(", ");
		}



		public string Serialize()
		{
			this._output = new StringBuilder();

			this._firstTag = true;

			// Entries follow in a fixed order. Null children and NaN numbers are skipped, while
			// the three boolean flags are always written.
			this._output.AppendLine("{"); 

			if (this.PieSlice != null)
			{
				beginTag(); this._output.Append("pieSlice: "); this._output.AppendLine(this.PieSlice.Serialize());
			}
			if(this.LabelVisualData != null)
			{
				beginTag(); this._output.Append("labelVisualData: "); this._output.AppendLine(this.LabelVisualData.Serialize());
			}
			if (this.BackgroundPath != null)
			{
				beginTag(); this._output.Append("backgroundPath: "); this._output.AppendLine(this.BackgroundPath.Serialize());
			}
			
			{
				// bool.ToString yields True or False, so it is lowercased to the script literals
				// true and false.
				beginTag(); this._output.Append("isExploded: "); this._output.AppendLine(this.IsExploded.ToString().ToLowerInvariant());
			}
			{
				beginTag(); this._output.Append("isSelected: "); this._output.AppendLine(this.IsSelected.ToString().ToLowerInvariant());
			}

			// The origins are read without a null check, so both must be set; a point is written
			// only when neither of its coordinates is NaN.
			if (!double.IsNaN(this.ExplodedOrigin.X) && !double.IsNaN(this.ExplodedOrigin.Y))
			{
				beginTag(); this._output.Append("explodedOrigin: "); this._output.AppendLine("{ x: " + this.ExplodedOrigin.X.ToString(CultureInfo.InvariantCulture) + ", y: " + this.ExplodedOrigin.Y.ToString(CultureInfo.InvariantCulture) + "}");
			}

			if (!double.IsNaN(this.Origin.X) && !double.IsNaN(this.Origin.Y))
			{
				beginTag(); this._output.Append("origin: "); this._output.AppendLine("{ x: " + this.Origin.X.ToString(CultureInfo.InvariantCulture) + ", y: " + this.Origin.Y.ToString(CultureInfo.InvariantCulture) + "}");
			}
			// Index is an int, so after conversion to double it is never NaN and this entry is
			// always written; it is also the only number here printed without InvariantCulture.
			if (!double.IsNaN(this.Index))
			{
				beginTag(); this._output.Append("index: "); this._output.AppendLine(this.Index.ToString());
			}
			if (!double.IsNaN(this.Radius))
			{
				beginTag(); this._output.Append("radius: ");this._output.AppendLine(this.Radius.ToString(CultureInfo.InvariantCulture));
			}
			
			{
				beginTag(); this._output.Append("visibility: ");this._output.AppendLine(this.Visibility ? "true" : "false");
			}
			
			if (!double.IsNaN(this.StartAngle))
			{
				beginTag(); this._output.Append("startAngle: "); this._output.AppendLine(this.StartAngle.ToString(CultureInfo.InvariantCulture));
			}
			
			if (!double.IsNaN(this.EndAngle))
			{
				beginTag(); this._output.Append("endAngle: "); this._output.AppendLine(this.EndAngle.ToString(CultureInfo.InvariantCulture));
			}

			this._output.AppendLine("}");
			return this._output.ToString();
		}

		/// <summary>
		/// Converts only lengths: the child visuals, both origins and Radius. StartAngle and
		/// EndAngle are left unchanged, and Radius is converted without a NaN check.
		/// </summary>
		internal void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
		{
			if (this.PieSlice != null)
				this.PieSlice.ScaleFromDevicePixels(options);
			if (this.LabelVisualData != null)
				this.LabelVisualData.ScaleFromDevicePixels(options);
			if (this.BackgroundPath != null)
				this.BackgroundPath.ScaleFromDevicePixels(options);
			if (this.ExplodedOrigin != null)
				this.ExplodedOrigin.ScaleFromDevicePixels(options);
			if (this.Origin != null)
				this.Origin.ScaleFromDevicePixels(options);

			this.Radius = DeviceUtils.FromPixelUnits(this.Radius);
		}
	}

	

	[DontObfuscate]
	public class RingVisualDataList : List<RingVisualData>
    {
    }

	

	[DontObfuscate]
	public class RingVisualData
	{
		
		public ArcVisualDataList Arcs { get; set; }


		private StringBuilder _output;

		private bool _firstTag;
		private void beginTag()
		{
			if (_firstTag)
				_firstTag = false;
			else
				this._output.Append(", ");
		}

		public string Serialize()
		{
			this._output = new StringBuilder();

			this._firstTag = true;

			this._output.AppendLine("{");

			// Arcs are written as an array of each arc's own text separated by commas; when Arcs
			// is null the result is just the braces.
			if (this.Arcs != null)
			{
				this.beginTag();
				this._output.AppendLine("arcs: [");
				for (int i = 0; i < this.Arcs.Count; i++)
				{
					if (i != 0)
						this._output.Append(", ");
					this._output.Append(this.Arcs[i].Serialize());
				}
				this._output.AppendLine("]");
			}

			this._output.AppendLine("}");
			return this._output.ToString();
		}

		internal void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
		{
			// Iterates Arcs without a null check, so Arcs must be set before scaling.
			foreach (ArcVisualData arc in this.Arcs)
			{
				arc.ScaleFromDevicePixels(options);
			}
		}
	}

	

	[DontObfuscate]
	public class RingSeriesVisualDataList : List<RingSeriesVisualData>
	{
	}

	

	[DontObfuscate]
	public class RingSeriesVisualData
	{
		

		public string Name { get; set; }


		public double LabelExtent { get; set; }

		
		public string LabelsPosition { get; set; }

        
        public string LeaderLineType { get; set; }

        
        public bool LeaderLineVisibility { get; set; }

        
        public double LeaderLineMargin { get; set; }

       
        public RingVisualDataList Rings { get; set; }


		private StringBuilder _output;

		private bool _firstTag;
		private void beginTag()
		{
			if (_firstTag)
				_firstTag = false;
			else
				this._output.Append(", ");
		}

		public string Serialize()
		{
			this._output = new StringBuilder();

			this._firstTag = true;

			this._output.AppendLine("{");

			if (this.Name != null)
			{
				this.beginTag();
				this._output.Append("name: ");
				// String values are wrapped in single quotes exactly as they stand, with no
				// escaping.
				this._output.AppendLine("'" + this.Name + "'");
			}

			if (!double.IsNaN(this.LabelExtent))
			{
				this.beginTag();
				this._output.Append("labelExtent: ");
				this._output.AppendLine(this.LabelExtent.ToString(CultureInfo.InvariantCulture));
			}

			if (this.LabelsPosition != null)
			{
				this.beginTag();
				this._output.Append("labelsPosition: ");
				this._output.AppendLine("'" + this.LabelsPosition + "'");
			}

			 if (this.LeaderLineType != null)
            {
                this.beginTag();
                this._output.Append("leaderLineType: ");
                this._output.AppendLine("'" + this.LeaderLineType + "'");
            }

            {
                // Always written, so at least one entry precedes the rings and the hard-coded
                // leading comma below always follows a pair.
                this.beginTag();
                this._output.Append("leaderLineVisibility: ");
                this._output.AppendLine(this.LeaderLineVisibility ? "true" : "false");
            }

            if (!double.IsNaN(this.LeaderLineMargin))
            {
                this.beginTag();
                this._output.Append("leaderLineMargin: ");
                this._output.AppendLine(this.LeaderLineMargin.ToString(CultureInfo.InvariantCulture));
            }



            // Rings is read without a null check and is always written; the closing ]} ends both
            // the array and the object.
            this._output.AppendLine(", rings: [");
			for (int i = 0; i < this.Rings.Count; i++)
			{
				if (i != 0)
					this._output.Append(", ");
				this._output.Append(this.Rings[i].Serialize());
			}
			this._output.AppendLine("]}");
			return this._output.ToString();
		}

		internal void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
		{
			// Only LabelExtent and LeaderLineMargin are lengths at this level; the string settings
			// and the visibility flag stay as they are.
			this.LabelExtent = DeviceUtils.FromPixelUnits(this.LabelExtent);
			this.LeaderLineMargin = DeviceUtils.FromPixelUnits(this.LeaderLineMargin);

			foreach (RingVisualData r in this.Rings)
			{
				r.ScaleFromDevicePixels(options);
			}
		}
	}

	
	
	[DontObfuscate]
	public class DoughnutChartVisualData
	{
		
		public RingSeriesVisualDataList Series { get; set; }

				
		public double Height { get; set; }

		
		public double Width { get; set; }

		
		public double HoleRadius { get; set; }

		


		
		public double DipScalingRatio { get; set; }

		public DoughnutChartVisualData()
		{
			// Starting at 1.0 means Serialize always has a defined ratio to write, even if nothing
			// sets one.
			this.DipScalingRatio = 1.0;
		}


		private StringBuilder _output;

		private bool _firstTag;
		private void beginTag()
		{
			if (_firstTag)
				_firstTag = false;
			else
				this._output.Append(", ");
		}

		public virtual void ScaleByViewport()
		{
			// Skips everything when Series is null, but Rings, Arcs and Slices at each lower level
			// must be non-null. Every slice is scaled against this chart's single Viewport, which
			// must be set.
			if (this.Series != null)
				foreach (RingSeriesVisualData serie in this.Series)
				{
					foreach (RingVisualData ring in serie.Rings)
					{
						foreach (ArcVisualData arc in ring.Arcs)
						{
							foreach (SliceVisualData slice in arc.Slices)
							{
								slice.ScaleByViewport(this.Viewport);
							}
						}
					}
				}
		}

		public string Serialize()
		{
			this._output = new StringBuilder();

			this._firstTag = true;

			this._output.AppendLine("{");

			if (!double.IsNaN(this.Width))
			{
				beginTag();
				this._output.Append("width: ");
				this._output.AppendLine(this.Width.ToString(CultureInfo.InvariantCulture));
			}

			if (!double.IsNaN(this.Height))
			{
				this.beginTag();
				this._output.Append("height: ");
				this._output.AppendLine(this.Height.ToString(CultureInfo.InvariantCulture));
			}
			if (!double.IsNaN(this.HoleRadius))
			{
				this.beginTag();
				this._output.Append("holeRadius: ");
				this._output.AppendLine(this.HoleRadius.ToString(CultureInfo.InvariantCulture));
			}

			if (this.Viewport != null)
			{
				this.beginTag();
				// The viewport is written as a nested object holding left, top, width and height.
				this._output.AppendLine("viewport: {");
				this._output.Append("left: " + this.Viewport.Left.ToString(CultureInfo.InvariantCulture) + ", top: " + this.Viewport.Top.ToString(CultureInfo.InvariantCulture) +
					", width: " + this.Viewport.Width.ToString(CultureInfo.InvariantCulture) + ", height: " + this.Viewport.Height.ToString(CultureInfo.InvariantCulture));
				this._output.AppendLine("}");
			}

			if (this.Series != null)
			{
				this.beginTag();
				this._output.AppendLine("series: [");
				for (int i = 0; i < this.Series.Count; i++)
				{
					if (i != 0)
						this._output.Append(", ");
					this._output.Append(this.Series[i].Serialize());
				}
				this._output.AppendLine("]");
			}

			// dipScalingRatio is always written last, with a comma before it only if some entry
			// came first. For example, with all numbers NaN and both Viewport and Series null, the
			// body is just dipScalingRatio: 1.
			if (!this._firstTag)
				this._output.Append(", ");
			this._output.Append("dipScalingRatio: " +	this.DipScalingRatio.ToString(CultureInfo.InvariantCulture));


			this._output.AppendLine("}");
			return this._output.ToString();
		}


		public void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
		{
			// Viewport is replaced by its converted copy and so must be non-null, as must Series;
			// the same options are passed to every series, which hands them on to its rings and
			// their arcs.
			this.Viewport = Viewport.FromPixelUnits();

			this.Width = DeviceUtils.FromPixelUnits(this.Width);
			this.Height = DeviceUtils.FromPixelUnits(this.Height);
			this.HoleRadius = DeviceUtils.FromPixelUnits(this.HoleRadius);
			foreach (RingSeriesVisualData rsvd in this.Series)
			{
				rsvd.ScaleFromDevicePixels(options);
			}
		}

		/// <summary>
		/// Gets or sets the total available space of the donut.
		/// </summary>
		public RectData Viewport { get; set; }
	}
}
