/*
 * Computes the canvas bounds of a text block after its render transform. It starts from the canvas
 * position and actual size, and with no transform it returns that rectangle as is. Otherwise it
 * rotates the rectangle about the rotation center when a rotation is found, then shifts it by any
 * translation.
 */
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Portable.Charts.VisualData
{
    internal static class VisualExportHelper
    {
        public static Rect GetRotatedBounds(TextBlock textBlock)
        {
            Point origin = new Point(textBlock.CanvasLeft, textBlock.CanvasTop);
            Rect bounds = new Rect(origin.X, origin.Y, textBlock.ActualWidth, textBlock.ActualHeight);
            var rotateTransform = textBlock.RenderTransform;
            if(null == rotateTransform)
            {
                return bounds;
            }

            // Only a single RotateTransform or a TransformGroup is inspected; any other transform
            // type leaves the bounds unrotated and untranslated.
            double angle = 0;
            double dx = 0;
            double dy = 0;
            RotateTransform rt = null;
            if (rotateTransform is RotateTransform)
            {
                rt = rotateTransform as RotateTransform;
                angle = rt.Angle;
            }
            else if (rotateTransform is TransformGroup)
            {
                // If the group holds several rotations or translations, the last of each wins, and
                // other transform kinds in the group are ignored.
                foreach (var t in (rotateTransform as TransformGroup).Children)
                {
                    if (t is RotateTransform)
                    {
                        rt = t as RotateTransform;
                        angle = rt.Angle;
                    }

                    if (t is TranslateTransform)
                    {
                        var tt = t as TranslateTransform;
                        dx = tt.X;
                        dy = tt.Y;
                    }
                }
            }

            if (null != rt)
            {
                bounds = RectUtil.RotateAboutPoint(bounds, rt.CenterX, rt.CenterY, angle);
            }

            // The translation is applied after the rotation, so it moves the rotated box rather
            // than the original one.
            bounds.X += dx;
            bounds.Y += dy;

            return bounds;
        }
    }
}
