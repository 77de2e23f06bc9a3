/*
 * Supplies a Syncfusion data grid style whose two selection colors are fixed when it is built; the
 * grid asks these overrides for its selection foreground and background, and every other color
 * comes from the base DataGridStyle.
 */
using Syncfusion.SfDataGrid;
using Android.Graphics;

namespace JalvoFen.Droid.Activities.ReportDetails
{
    public class ReportDetailsGridStyle : DataGridStyle
    {
        Color gridSelectionForegroundColor;
        Color gridSelectionBackgroundColor;

        /// <summary>
        /// The colors are stored as given and returned unchanged by each getter, since nothing here
        /// replaces them later.
        /// </summary>
        public ReportDetailsGridStyle(Color gridSelectionForegroundColor, Color gridSelectionBackgroundColor)
        {
            this.gridSelectionForegroundColor = gridSelectionForegroundColor;
            this.gridSelectionBackgroundColor = gridSelectionBackgroundColor;            
        }

        public override Color GetSelectionForegroundColor()
        {
            return gridSelectionForegroundColor;
        }

        public override Color GetSelectionBackgroundColor()
        {
            return gridSelectionBackgroundColor;
        }
    }
}
