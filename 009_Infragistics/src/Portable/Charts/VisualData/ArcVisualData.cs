/*
 * Holds the slices of an arc and an optional leader line. It offers three passes over them:
 * ScaleByViewport turns each slice into viewport-relative values, ScaleFromDevicePixels converts
 * the leader line and slices out of device pixels, and Serialize writes a brace-delimited text
 * with a leaderLine entry and a slices array. Slices must be set before either scaling pass, since
 * both iterate it without a null check.
 */
using System.Collections.Generic;
using System.Text;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.VisualData;

namespace Infragistics.Portable.Charts.VisualData
{
    public class ArcVisualData
    {
        public SliceVisualDataList Slices { get; set; }

        public PrimitiveVisualData LeaderLine { get; set; }

        /// <summary>
        /// Each slice is scaled against the same viewport; the leader line is not touched by this
        /// pass.
        /// </summary>
        public void ScaleByViewport(RectData viewport)
        {
            foreach (var slice in this.Slices)
            {
                slice.ScaleByViewport(viewport);
            }
        }

        public string Serialize()
        {
            StringBuilder retVal = new StringBuilder();

            // isFirstItem decides whether a ", " separator goes before the next entry, so the
            // first entry written has no leading comma.
            bool isFirstItem = true;
            retVal.AppendLine(@"{");

            if (this.LeaderLine != null)
            {
                if (isFirstItem)
                    isFirstItem = false;
                else
                    retVal.Append(", ");

                retVal.Append(@"leaderLine: ");
                retVal.AppendLine(this.LeaderLine.Serialize());
            }

            if (this.Slices != null)
            {
                if (isFirstItem)
                    isFirstItem = false;
                else
                    retVal.Append(", ");

                retVal.AppendLine(@"slices: [");

                // Slices are joined with ", " only between items; an empty list yields the opening
                // "slices: [" directly followed by the closing bracket.
                for (int i = 0; i < this.Slices.Count; i++)
                {
                    if (i != 0)
                        retVal.Append(", ");

                    retVal.Append(this.Slices[i].Serialize());
                }
            }

            retVal.AppendLine(@"]}");

            return retVal.ToString();
        }

        internal void ScaleFromDevicePixels(VisualDataPixelScalingOptions options)
        {
            // The leader line is optional and skipped when null, while the slices are iterated
            // without a check.
            if (this.LeaderLine != null)
            {
                LeaderLine.ScaleFromDevicePixels(options);
            }

            foreach (var slice in this.Slices)
            {
                slice.ScaleFromDevicePixels(options);
            }
        }
    }

    [DontObfuscate]
    public class ArcVisualDataList : List<ArcVisualData>
    {
        #region Constructor

        public ArcVisualDataList() { }

        #endregion // Constructor
    }
}
