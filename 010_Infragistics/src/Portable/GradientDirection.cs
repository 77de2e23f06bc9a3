using Infragistics.Portable.Runtime;

namespace Infragistics.Portable
{
    /// <summary>
    /// Provides values indicating a specific color gradiant
    /// </summary>
	[WFWidget]    
	internal enum GradientDirection
    {
        /// <summary>
        /// The direction flows from the top to the bottom.
        /// </summary>
        TopBottom,
        /// <summary>
        /// The direction flows from bottom to the top.
        /// </summary>
		BottomTop,
        /// <summary>
        /// The direction flows from left to the right.
        /// </summary>
		LeftRight,
        /// <summary>
        /// The direction flows from right to the left.
        /// </summary>
		RightLeft,
        /// <summary>
        /// The direction flows from center to the exterior.
        /// </summary>
		Radial
    }
}
