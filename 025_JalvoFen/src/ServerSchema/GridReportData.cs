using JalvoFen.Utilities;
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    /// <summary>
    /// One grid cell with its text and its alert state.
    /// </summary>
    public class GridCell
    {
        public string Value { get; set; }

        public bool IsInAlert { get; set; }

        public bool HasAlertConfigured { get; set; }
    }

    /// <summary>
    /// Grid report contents split into the left column header, the remaining column headers and the
    /// rows.
    /// </summary>
    public class GridReportData
    {
        /// <summary>
        /// Create a new class to represent the data inside a grid based report, first entry is the header for the left column
        /// </summary>
        /// <param name="columns"></param>
        /// <param name="rows"></param>
        public GridReportData(List<GridCell> columns, List<GridRow> rows)
        {
            // Rows are kept exactly as passed, so they may be null.
            this.Rows = rows;

            this.Columns = new List<GridCell>();

            this.LeftColumnHeader = new GridCell() {Value = string.Empty };

            // A null list leaves an empty-text header and no columns.
            if (columns != null)
                for (var i = 0; i < columns.Count; i++)
                {
                    // Index 0 becomes the left header. For example, 4 cells give the header plus 3
                    // columns.
                    if (i == 0)
                    {
                        this.LeftColumnHeader = columns[i];
                    }
                    else
                    {
                        this.Columns.Add(columns[i]);
                    }
                }
        }


        public TimeUnits TimeUnit { get; set; }
        public List<GridRow> Rows { get; private set; }

        public List<GridCell> Columns { get; private set; }

        public GridCell LeftColumnHeader { get; private set; }
    }
}
