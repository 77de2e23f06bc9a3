using Infragistics.XamarinForms;
using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Gauges;
using Xamarin.Forms.Platform.Android;
using Xunit;
using XColor = Xamarin.Forms.Color;

namespace Infragistics.XF.Tests
{
    public class GaugeTests
    {
        [Fact]
        public void GaugeValuesAndRangesReachTheNativeGaugeThroughItsRenderer()
        {
            Xamarin.Forms.Forms.Init(Android.App.Application.Context, null);
            var gauge = new XamRadialGauge { MinimumValue = 0, MaximumValue = 200, Value = 50 };
            gauge.Ranges.Add(new RadialGaugeRange { StartValue = 100, EndValue = 200, Brush = new SolidColorBrush(XColor.Red) });

            var renderer = Platform.CreateRendererWithContext(gauge, Android.App.Application.Context);
            var native = (Infragistics.Controls.Gauges.RadialGaugeView)((IControlRenderer)renderer).Control;

            Assert.Equal(50, native.Value);
            Assert.Equal(100, native.Ranges[0].StartValue);
            Assert.Equal(255, ((Infragistics.Core.Graphics.SolidColorBrush)native.Ranges[0].Brush).Color.R);
            gauge.Value = 150;
            Assert.Equal(150, native.Value);
            Assert.Equal(120, gauge.UnscaleValue(gauge.ScaleValue(120)), 6);
        }
    }
}
