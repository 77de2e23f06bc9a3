namespace JalvoFen
{
    /// <summary>
    /// One bar of a bar chart, with its label, numeric value and formatted text.
    /// </summary>
    public class ChartDataPoint
    {
        // This is translated into the X axis on bar charts
        public string Label { get; set; }

        // This is translated into the Y axis on bar charts
        public double Value { get; set; }

        // This is the formatted value with units included (i.e. 0.55V)
        public string FormattedValue { get; set; }

        // This is used in the display of the tooltip on the bar charts
        public bool IsFirstOrLast { get; set; }
    }
}
