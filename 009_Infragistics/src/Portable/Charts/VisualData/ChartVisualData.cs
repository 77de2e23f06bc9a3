using Infragistics.Portable.VisualData;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using Infragistics.Portable.Charts.Primitives;
using Infragistics.Portable.Data;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable.Charts.VisualData
{
	/// <summary>
	/// Represents the visual data contained within a <see cref="DataChart"/> object.
	/// </summary>
	[DontObfuscate]
	public class ChartVisualData
	{
		/// <summary>
		/// Creates a new instance of a <see cref="ChartVisualData"/> object.
		/// </summary>
		public ChartVisualData()
		{
            this.DipScalingRatio = 1.0;
			this.Axes = new AxisVisualDataList();
			this.Series = new SeriesVisualDataList();
		}

		/// <summary>
		/// A collection of <see cref="AxisVisualData"/> object contained in the Chart.
		/// </summary>
		public AxisVisualDataList Axes { get; set; }

		/// <summary>
		/// A collection of <see cref="SeriesVisualData"/> objects contained in the Chart.
		/// </summary>
		public SeriesVisualDataList Series { get; set; }

		/// <summary>
		/// The visual data used to represent the overall chart's <see cref="Title"/>.
		/// </summary>
		public ChartTitleVisualData Title { get; set; }

		/// <summary>
		/// The visual data used to represent the overall chart's <see cref="Subtitle"/>.
		/// </summary>
		public ChartTitleVisualData Subtitle { get; set; }

		/// <summary>
		/// The overall width of the chart.
		/// </summary>
		public double Width { get; set; }

		/// <summary>
		/// The overall height of the chart.
		/// </summary>
		public double Height { get; set; }

		/// <summary>
		/// The viewing area in pixels to the left of the plot area.
		/// </summary>
		public RectData ContentArea { get; set; }

		/// <summary>
		/// The viewing area in pixels of the plot area and any region that lies upside the axis crossing.
		/// </summary>
		public RectData CentralArea { get; set; }

		/// <summary>
		/// The viewing area in pixels available to the chart.
		/// </summary>
		public RectData PlotArea { get; set; }

		/// <summary>
		/// The name of the chart.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// A boolean indicating whether or not the visual data has been scaled by the viewport.
		/// </summary>
		public bool IsViewportScaled { get; set; }


		#region Methods

		/// <summary>
		/// Scales the axes, series and titles by their viewports.
		/// </summary>
		public void ScaleByViewport()
		{
			// Each axis, series and title scales by its own viewport; unlike the pie chart,
			// IsViewportScaled is neither checked nor set here.
			foreach (var item in this.Axes)
			{
				item.ScaleByViewport();
			}

			foreach (var item in this.Series)
			{
				item.ScaleByViewport();
			}

			if (this.Title != null)
			{
				this.Title.ScaleByViewport();
			}

			if (this.Subtitle != null)
			{
				this.Subtitle.ScaleByViewport();
			}
		}

		public void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
		{
			this.Width = DeviceUtils.FromPixelUnits(this.Width);
			this.Height = DeviceUtils.FromPixelUnits(this.Height);
			// Each area is optional here, but Serialize reads all three without null checks.
			this.CentralArea = this.CentralArea == null ? null : this.CentralArea.FromPixelUnits();
			this.PlotArea = this.PlotArea == null ? null : this.PlotArea.FromPixelUnits();
			this.ContentArea = this.ContentArea == null ? null : this.ContentArea.FromPixelUnits();

			for (int i = 0; i < this.Axes.Count; i++)
			{
				this.Axes[i].ScaleFromDevicePixels(options);
			}
			for (int i = 0; i < this.Series.Count; i++)
			{
				this.Series[i].ScaleFromDevicePixels(options);
			}
			if (this.Title != null)
			{
				this.Title.ScaleFromDevicePixels(options);
			}
			if (this.Subtitle != null)
			{
				this.Subtitle.ScaleFromDevicePixels(options);
			}
		}

		/// <summary>
		/// Gets the bounds of the overall chart.
		/// </summary>
		/// <returns></returns>
		public RectData GetBounds()
		{
			return new RectData(0, 0, this.Width, this.Height);
		}

		/// <summary>
		/// Serializes the visual data into a serialized JSON object.
		/// </summary>
		/// <returns></returns>
		public string Serialize()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("{");
			// The name sits in single quotes without escaping; a quote in the name breaks the
			// output.
			sb.AppendLine("name: '" + this.Name + "',");
			sb.AppendLine("width: " + this.Width.ToString(CultureInfo.InvariantCulture) + ",");
			sb.AppendLine("height: " + this.Height.ToString(CultureInfo.InvariantCulture) + ",");
			// PlotArea, ContentArea and CentralArea must all be set or this line throws.
			sb.AppendLine("plotArea: { left: " + PlotArea.Left.ToString(CultureInfo.InvariantCulture) + ", top: " + PlotArea.Top.ToString(CultureInfo.InvariantCulture) + ", width: " + PlotArea.Width.ToString(CultureInfo.InvariantCulture) + ", height: " + PlotArea.Height.ToString(CultureInfo.InvariantCulture) + "}, ");
			sb.AppendLine("contentArea: { left: " + ContentArea.Left.ToString(CultureInfo.InvariantCulture) + ", top: " + ContentArea.Top.ToString(CultureInfo.InvariantCulture) + ", width: " + ContentArea.Width.ToString(CultureInfo.InvariantCulture) + ", height: " + ContentArea.Height.ToString(CultureInfo.InvariantCulture) + "}, ");
			sb.AppendLine("centralArea: { left: " + CentralArea.Left.ToString(CultureInfo.InvariantCulture) + ", top: " + CentralArea.Top.ToString(CultureInfo.InvariantCulture) + ", width: " + CentralArea.Width.ToString(CultureInfo.InvariantCulture) + ", height: " + CentralArea.Height.ToString(CultureInfo.InvariantCulture) + "}, ");
			sb.AppendLine("isViewportScaled: " + ((this.IsViewportScaled) ? "true" : "false") + ", ");
			sb.AppendLine("axes: [");
			for (int i = 0; i < this.Axes.Count; i++)
			{
				if (i != 0)
				{
					sb.Append(", ");
				}

				sb.Append(this.Axes[i].Serialize());
			}
			
			sb.AppendLine("],");

			sb.AppendLine("series: [");
			for (int i = 0; i < this.Series.Count; i++)
			{
				if (i != 0)
				{
					sb.Append(", ");
				}

				sb.Append(this.Series[i].Serialize());
			}
			// No trailing comma here; the optional title, subtitle and dipScalingRatio lines each
			// begin with their own comma.
			sb.AppendLine("]");


			if (this.Title != null)
			{
				sb.AppendLine(", title: " + this.Title.Serialize());
			}

			if (this.Subtitle != null)
			{
				sb.AppendLine(", subtitle: " + this.Subtitle.Serialize());
			}

            sb.Append(", dipScalingRatio: " + this.DipScalingRatio.ToString(CultureInfo.InvariantCulture));

			sb.AppendLine("}");

			return sb.ToString();
		}

		/// <summary>
		/// Gets serialized JSON representing the points used to create a shape with this tag within the named series.
		/// </summary>
		/// <param name="seriesName">The name of the desired series.</param>
		/// <param name="tag">The tag used for the desired shape.</param>
		/// <param name="settings">A bit flag controlling whether to process the X, Y, AxisX, or AxisY coordinates.</param>
		/// <returns></returns>
		public string GetSerializedSeriesPoints(string seriesName, string tag, GetPointsSettings settings)
		{
			List<List<PointData>> list = new List<List<PointData>>();
			for (int i = 0; i < Series.Count; i++)
			{
				// All series with this name contribute, so duplicate names merge their points into
				// one list.
				if (Series[i].Name == seriesName)
				{
					PrimitiveVisualDataList shapes = Series[i].Shapes.ContainingTag(tag);
					for (int j = 0; j < shapes.Count; j++)
					{
						// Each shape appends its own point lists, filtered by the settings flags.
						shapes[j].GetPointsOverride(list, settings);
					}
				}
			}

			StringBuilder sb = new StringBuilder();
			sb.AppendLine("[");

			for (int i = 0; i < list.Count; i++)
			{
				var l = list[i];
				if (i != 0)
				{
					sb.Append(", ");
				}

				sb.AppendLine("[");
				for (int j = 0; j < l.Count; j++)
				{
					if (j != 0)
					{
						sb.Append(", ");
					}

					sb.Append("{ x: " + l[j].X.ToString(CultureInfo.InvariantCulture) + ", y: " + l[j].Y.ToString(CultureInfo.InvariantCulture) + "}");
				}
				// Inner arrays are separated by commas, each one after the first preceded by one.
				sb.AppendLine("]");
			}

			sb.AppendLine("]");

			return sb.ToString();
		}

        public double DipScalingRatio { get; set; }
        #endregion
	}

    /// <summary>
    /// Represents a list of <see cref="ChartTitleVisualData"/> objects.
    /// </summary>
	[DontObfuscate]
    public class ChartTitleVisualDataList : List<ChartTitleVisualData>
    {
    }
}
