namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// Specifies a graph needle shape. 
    /// </summary>
    public enum LinearGraphNeedleShape
    {
        /// <summary>
        /// Custom needle shape.
        /// </summary>
        Custom = 0,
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
    }
}
