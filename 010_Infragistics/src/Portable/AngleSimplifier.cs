/*
 * Wraps a finite angle in degrees into the range 0 to 360 by repeated subtraction or addition, and
 * returns NaN and infinities unchanged.
 */
using Infragistics.Portable;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable
{
	internal static class AngleSimplifier
	{
		public static double SimplifyAngle([SwiftMutableParameter] double angle)
		{
			if (double.IsNaN(angle) || double.IsInfinity(angle))
			{
				return angle;
			}
			while (angle > 360)
			{
				angle -= 360;
			}
			while (angle < 0)
			{
				angle += 360;
			}
			return angle;
		}
	}
}
