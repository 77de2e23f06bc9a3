// Stand-in: what JalvoFen's chart screens (026) use of the public geometry and colour types beyond the shared stand-in.
namespace Infragistics.Core
{
    public partial class Rect
    {
        public double Right { get { return this.Left + this.Width; } }
        public double Bottom { get { return this.Top + this.Height; } }
    }
}

namespace Infragistics.Core.Graphics
{
    /// <summary>Named colours.</summary>
    public static class Colors
    {
        public static Color Transparent { get { return Color.FromArgb(0, 255, 255, 255); } }
    }
}
