// Stand-in: the engine's easing functions (progress 0..1 of an animation to its eased progress).
using System;

namespace Infragistics.Core
{
    internal static class EasingFunctions
    {
        /// <summary>Cubic ease in and out: slow at both ends.</summary>
        public static double CubicEase(double time)
        {
            return time < 0.5 ? 4 * time * time * time : 1 - Math.Pow(-2 * time + 2, 3) / 2;
        }
    }
}
