namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Specifies that you can use the sparkline type for shortcut style to define a set series settings.
    /// </summary>
    public enum SparklineDisplayType
    {
        /// <summary>
        /// <see cref="XamSparkline.DisplayType" /> is line.
        /// </summary>
        Line = 0,
        /// <summary>
        /// <see cref="XamSparkline.DisplayType" /> is area.
        /// </summary>
        Area = 1,
        /// <summary>
        /// <see cref="XamSparkline.DisplayType" /> is column.
        /// </summary>
        Column = 2,
        /// <summary>
        /// <see cref="XamSparkline.DisplayType" /> is winloss.
        /// </summary>
        WinLoss = 3
    }
}
