using System.Collections.Generic;
using System.Globalization;
using JalvoFen.Utilities;

namespace JalvoFen.ServerSchema
{
    /// <summary>
    /// A report row as the grid shows it: the first value is the row header cell, the others the
    /// cells, each with its alert state. With a time unit, the on duration (value 1, in ms) is
    /// shown in that unit.
    /// </summary>
    public class GridRow
    {
        public GridRow(Row row)
        {
            RowData = row;
            Cells = new List<GridCell>();
            RowHeaderCell = new GridCell { Value = string.Empty };
            for (var i = 0; row.Values != null && i < row.Values.Count; i++)
            {
                var cell = new GridCell { Value = row.Values[i].FormattedValue };
                if (i == 0)
                {
                    RowHeaderCell = cell;
                }
                else
                {
                    Cells.Add(cell);
                }
            }
        }

        public GridRow(Row row, TimeUnits timeUnit) : this(row)
        {
            if (Cells.Count > 0 && !double.IsNaN(row.Values[1].NumberValue))
            {
                Cells[0].Value = TimeCalculator.ConvertTime(row.Values[1].NumberValue, timeUnit).ToString("N2", CultureInfo.CurrentCulture);
            }
        }

        public Row RowData { get; private set; }

        public GridCell RowHeaderCell { get; private set; }

        public List<GridCell> Cells { get; private set; }

        public bool IsInAlert { get; set; }

        public bool HasAlertConfigured { get; set; }

        public bool IsSelected { get; set; }

        public string ColorCode { get; set; }

        public bool HasInformation => !string.IsNullOrWhiteSpace(RowData.Information);
    }
}
