/*
 * Defines two color interpolation modes, RGB (0) and HSV (1), plus alias names.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable
{
	[WinMDType]
	[DontHide][WFWidget]
    [DontObfuscate]
	[XamWidget]
    internal enum InterpolationMode
    {
        RGB,
        HSV,
        /// <summary>
        /// Aliases share values, so Hueish equals HSV and SRGB equals RGB.
        /// </summary>
        Hueish = HSV,
        SRGB = RGB
    }
}
