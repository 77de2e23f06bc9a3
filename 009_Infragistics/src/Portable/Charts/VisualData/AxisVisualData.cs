/*
 * Holds everything drawn for one chart axis: labels, title, axis line, tick marks, major and minor
 * grid lines, strips and annotation backings, plus the viewports they are measured in.
 * ScaleByViewport converts each part into fractions of a viewport, with the orientation taken from
 * the axis type name. ScaleFromDevicePixels converts the viewports, tick length and parts out of
 * device pixels, and Serialize writes them as brace-delimited text. The constructor supplies an
 * empty label list and a title. Type, both viewports, tick marks, axis line, grid lines and strips
 * must be set before ScaleByViewport, which dereferences them without null checks.
 */
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.VisualData;

namespace Infragistics.Portable.Charts.VisualData
{
    [DontObfuscate]
    public class AxisVisualDataList : List<AxisVisualData>
    {
        #region Constructor

        public AxisVisualDataList() { }

        #endregion // Constructor
    }

    [DontObfuscate]
    public class AxisVisualData
    {
        #region Constructor

        /// <summary>
        /// Labels and Title start non-null so the label loops in ScaleByViewport, Serialize and
        /// ScaleFromDevicePixels can run on a fresh instance; the tick length starts at zero.
        /// </summary>
        public AxisVisualData()
        {
            this.TickMarksLength = 0;
            this.Labels = new AxisLabelVisualDataList();
            this.Title = new ChartTitleVisualData();
        }

        #endregion // Constructor

        #region Properties

        public string Name { get; set; }

        public string Type { get; set; }

        /// <summary>
        /// Viewport is the area that grid lines and strips are scaled against; LabelsViewport is
        /// used for labels, tick marks, axis line, title and annotation backings.
        /// </summary>
        public RectData Viewport { get; set; }

        public double TickMarksLength { get; set; }

        public PrimitiveVisualData TickMarks { get; set; }

        /// <summary>
        /// Gets and sets the axis label collection.
        /// </summary>
        public AxisLabelVisualDataList Labels { get; set; }

        public PrimitiveVisualData AxisLine { get; set; }

        public PrimitiveVisualData MajorLines { get; set; }

        public PrimitiveVisualData MinorLines { get; set; }

        public PrimitiveVisualData Strips { get; set; }

        public RectData LabelsPlotArea { get; set; }

        public RectData LabelsViewport { get; set; }

        public ChartTitleVisualData Title { get; set; }

        public List<RectangleVisualData> AnnotationBackings { get; set; }

        #endregion // Properties

        #region Methods

        /// <summary>
        /// Stored values are overwritten in place, so each call divides the already scaled values
        /// again by the viewport.
        /// </summary>
        internal void ScaleByViewport()
        {
            bool isHorizontal = true;

            // Only these three type names count as vertical; any other Type, including an unknown
            // name, is treated as horizontal. Type must be non-null here, because Equals is called
            // on it.
            if (this.Type.Equals("NumericYAxis") || this.Type.Equals("CategoryYAxis") || this.Type.Equals("PercentChangeYAxis"))
                isHorizontal = false;

            foreach (var label in this.Labels)
            {
                label.ScaleByViewport(this.LabelsViewport, isHorizontal);
            }

            this.TickMarks.ScaleByViewport(this.LabelsViewport);

            this.AxisLine.ScaleByViewport(this.LabelsViewport);

            if (this.Title != null)
                this.Title.ScaleByViewport(this.LabelsViewport);

            this.MajorLines.ScaleByViewport(this.Viewport);

            this.MinorLines.ScaleByViewport(this.Viewport);

            this.Strips.ScaleByViewport(this.Viewport);

            if (this.AnnotationBackings != null)
            {
                foreach (var backing in this.AnnotationBackings)
                {
                    backing.ScaleByViewport(this.LabelsViewport);
                }
            }
        }

        /// <summary>
        /// Viewport and LabelsViewport are written unconditionally; LabelsPlotArea, title and
        /// annotation backings are written only when set, and a missing axis line or tick marks is
        /// written as null.
        /// </summary>
        public string Serialize()
        {
            StringBuilder retVal = new StringBuilder();

            retVal.AppendLine(@"{");

            retVal.AppendLine(@"name: """ + this.Name + @""",");
            retVal.AppendLine(@"type: """ + this.Type + @""", ");
            retVal.AppendLine(@"tickMarksLength: """ + this.TickMarksLength.ToString(CultureInfo.InvariantCulture) + @""", ");
            retVal.AppendLine(@"viewport: " + this.Viewport.Serialize() + ", ");
            retVal.AppendLine(@"labelsViewport: " + this.LabelsViewport.Serialize() + ", ");

            if (this.LabelsPlotArea != null)
                retVal.AppendLine(@"labelsPlotArea: " + this.LabelsPlotArea.Serialize() + ", ");

            retVal.AppendLine(@"labels: [");

            for (int i = 0; i < this.Labels.Count; i++)
            {
                if (i != 0)
                    retVal.Append(", ");

                retVal.Append(this.Labels[i].Serialize());
            }

            retVal.AppendLine(@"],");

            if (this.Title != null)
                retVal.AppendLine(@"title: " + (this.Title != null ? this.Title.Serialize() : "null") + ", ");

            retVal.AppendLine(@"axisLine: " + (this.AxisLine != null ? this.AxisLine.Serialize() : "null") + ", ");
            retVal.AppendLine(@"tickMarks: " + (this.TickMarks != null ? this.TickMarks.Serialize() : "null") + ", ");

            if (this.AnnotationBackings != null)
            {
                retVal.AppendLine(@"annotationBackings: [");

                for (int i = 0; i < this.AnnotationBackings.Count; i++)
                {
                    if (i != 0)
                        retVal.Append(", ");

                    retVal.Append(this.AnnotationBackings[i].Serialize());
                }

                retVal.AppendLine(@"],");
            }

            // The grid line and strip entries are written only when an axis line exists; without
            // one, the object ends after the tick marks and any annotation backings.
            if (this.AxisLine != null)
            {
                retVal.AppendLine(@"majorLines: " + (this.MajorLines != null ? this.MajorLines.Serialize() : "null") + ", ");
                retVal.AppendLine(@"minorLines: " + (this.MinorLines != null ? this.MinorLines.Serialize() : "null") + ", ");

                retVal.AppendLine(@"strips: " + (this.Strips != null ? this.Strips.Serialize() : "null"));
            }

            retVal.AppendLine(@"}");

            return retVal.ToString();
        }

        /// <summary>
        /// Each rectangle is replaced by the result of FromPixelUnits, with null kept as null, and
        /// each non-null part is converted through its own method; annotation backings are not
        /// converted here.
        /// </summary>
        public void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
        {
            this.Viewport = this.Viewport == null ? null : this.Viewport.FromPixelUnits();
            this.TickMarksLength = DeviceUtils.FromPixelUnits(this.TickMarksLength);
            this.LabelsViewport = this.LabelsViewport == null ? null : this.LabelsViewport.FromPixelUnits();
            this.LabelsPlotArea = this.LabelsPlotArea == null ? null : this.LabelsPlotArea.FromPixelUnits();

            for (int i = 0; i < this.Labels.Count; i++)
            {
                this.Labels[i].ScaleFromDevicePixels(options);
            }

            if (this.Title != null)
            {
                this.Title.ScaleFromDevicePixels(options);
            }

            if (this.AxisLine != null)
            {
                this.AxisLine.ScaleFromDevicePixels(options);
            }

            if (this.TickMarks != null)
            {
                this.TickMarks.ScaleFromDevicePixels(options);
            }

            if (this.MajorLines != null)
            {
                this.MajorLines.ScaleFromDevicePixels(options);
            }

            if (this.MinorLines != null)
            {
                this.MinorLines.ScaleFromDevicePixels(options);
            }

            if (this.Strips != null)
            {
                this.Strips.ScaleFromDevicePixels(options);
            }
        }
        #endregion // Methods
    }
}
