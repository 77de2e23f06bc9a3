namespace Infragistics.Portable.Graphics.Media
{
    internal enum GeometryType
    {
        Group,
        Line,
        Rectangle,
        Ellipse,
        Path
    }

    /// <summary>
    /// EvenOdd is the first member, so an unset FillRule field defaults to EvenOdd (0).
    /// </summary>
    internal enum FillRule
    {
        EvenOdd,
        Nonzero
    }

    #region Pen

    /// <summary>
    /// Specifies characteristics of the ends of a dash in a dashed stroke.
    /// </summary>
    [Infragistics.Portable.Runtime.Widget]
    [Infragistics.Portable.Runtime.WidgetNamespace("Infragistics.Core.Graphics")]
    internal enum PenLineCap
    {
        /// <summary>
        /// Members are in the same order as the public Infragistics.Core.Graphics.PenLineCap, so a
        /// numeric cast between the two maps each cap to its namesake.
        /// </summary>
        Flat,
        Square,
        Round,
        Triangle
    }

    /// <summary>
    /// Specifies characteristics of the joints between dashes in a dashed stroke.
    /// </summary>
    [Infragistics.Portable.Runtime.Widget]
    [Infragistics.Portable.Runtime.WidgetNamespace("Infragistics.Core.Graphics")]
    internal enum PenLineJoin
    {
        Miter,
        Bevel,
        Round
    }

    #endregion Pen

    #region Path Geometry

    /// <summary>
    /// Defines possible types of a single path segment.
    /// </summary>
    internal enum PathSegmentType
    {
        Line,
        Bezier,
        PolyBezier,
        PolyLine,
        Arc
    }

    #endregion Path Geometry

    #region Path Markup

    /// <summary>
    /// None is declared last, so default(PathMarkupTokenType) is Move, not None.
    /// </summary>
    internal enum PathMarkupTokenType
    {
        Move,
        Line,
        Horizontal,
        Vertical,
        CubicBezier,
        QuadraticBezier,
        SmoothCubicBezier,
        SmoothQuadraticBezier,
        Arc,
        Close,
        Number,
        None
    }

    #endregion Path Markup
}
