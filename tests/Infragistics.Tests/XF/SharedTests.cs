using System.Linq;
using Infragistics.XamarinForms;
using Infragistics.XamarinForms.Controls;
using Xunit;
using PK = Infragistics.Core.Graphics;
using XColor = Xamarin.Forms.Color;

namespace Infragistics.XF.Tests
{
    public class SharedTests
    {
        [Fact]
        public void BrushCollectionFromXamlTextReachesTheEngineCollection()
        {
            var brushes = (BrushCollection)new BrushCollectionTypeConverter().ConvertFromInvariantString("#FF0000 #0000FF");

            var engine = brushes.Implementation.Cast<Infragistics.Portable.Graphics.Media.Brush>().ToList();
            Assert.Equal(2, engine.Count);
            Assert.Equal(255, engine[0].Color.R);
            Assert.Equal(255, engine[1].Color.B);
            Assert.Equal(XColor.Blue, ((SolidColorBrush)brushes[1]).Color);
        }

        [Fact]
        public void GradientBrushConvertsWithItsStopsBothWays()
        {
            var brush = new LinearGradientBrush { EndX = 0 };
            brush.GradientStops.Add(new GradientStop { Color = XColor.Red, Offset = 0 });
            brush.GradientStops.Add(new GradientStop { Color = XColor.White, Offset = 1 });

            var core = (PK.LinearGradientBrush)XFAPIConverter.Convert(brush);
            Assert.Equal(new byte[] { 255, 255 }, core.GradientStops.Select(s => s.Color.G == 0 ? s.Color.R : s.Color.B).ToArray());
            Assert.Equal(1, core.GradientStops[1].Offset);

            var engine = (Infragistics.Portable.Graphics.Media.LinearGradientBrush)XFAPIConverter.ConvertInternal(brush);
            Assert.True(engine.UseCustomDirection);
            var back = (LinearGradientBrush)XFAPIConverter.ConvertInternal(engine);
            Assert.Equal(XColor.White, back.GradientStops[1].Color);
        }

        [Fact]
        public void RectWithUnboundedWidthIsNotEmpty()
        {
            var unbounded = new Rect(0, 0, double.PositiveInfinity, 10);
            Assert.False(unbounded.IsEmpty);
            Assert.True(unbounded.Contains(500, 5));
        }
    }
}
