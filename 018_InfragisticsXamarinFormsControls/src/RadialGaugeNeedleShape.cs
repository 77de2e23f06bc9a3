namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// Specifies a needle shape. 
    /// </summary>
    public enum RadialGaugeNeedleShape
    {
        /// <summary>
        /// No needle shape is specified.
        /// </summary>
        None = 0,
        /// <summary>
        /// Rectangle needle shape.
        /// </summary>
        Rectangle = 1,
        /// <summary>
        /// Triangle needle shape.
        /// </summary>
        Triangle = 2,
        /// <summary>
        /// Needle shape.
        /// </summary>
        Needle = 3,
        /// <summary>
        /// Trapezoid needle shape.
        /// </summary>
        Trapezoid = 4,
        /// <summary>
        /// Rectangle with bulb needle shape.
        /// </summary>
        RectangleWithBulb = 5,
        /// <summary>
        /// Triangle with bulb needle shape.
        /// </summary>
        TriangleWithBulb = 6,
        /// <summary>
        /// Needle with bulb needle shape.
        /// </summary>
        NeedleWithBulb = 7,
        /// <summary>
        /// Trapezoid with bulb needle shape.
        /// </summary>
        TrapezoidWithBulb = 8,
    }
}
