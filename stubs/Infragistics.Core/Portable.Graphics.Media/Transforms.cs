// Stand-in: the engine's render transforms (translate, rotate, groups of them) that elements carry.
using System.Collections.Generic;

namespace Infragistics.Portable.Graphics.Media
{
    internal abstract class Transform
    {
    }

    internal class TranslateTransform : Transform
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    internal class RotateTransform : Transform
    {
        public double Angle { get; set; }
        public double CenterX { get; set; }
        public double CenterY { get; set; }
    }

    internal class TransformCollection : List<Transform> { }

    internal class TransformGroup : Transform
    {
        public TransformGroup() { this.Children = new TransformCollection(); }
        public TransformCollection Children { get; set; }
    }
}
