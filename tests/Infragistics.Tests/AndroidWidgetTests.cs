using System.Collections.Generic;
using System.Collections.ObjectModel;
using Android.Views;
using Infragistics.Controls;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Gauges;
using Infragistics.Core.Graphics;
using Xunit;

namespace Infragistics.Tests
{
    /// <summary>The Android widgets (013, 014, 015) over the engine, on the stand-in Android host.</summary>
    public class AndroidWidgetTests
    {
        /// <summary>The Android wrappers fill the wrapper table first, as in an app; the engine tests' stand-in adapter wrapper then replaces theirs.</summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void RegisterWrappers()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DVExternalObjectRegistration).TypeHandle);
        }

        [Fact]
        public void RadialGaugeViewHandsValueAndBrushToTheGauge()
        {
            var view = new RadialGaugeView(Android.App.Application.Context);
            view.MaximumValue = 100;
            view.Value = 42;
            view.NeedleBrush = new SolidColorBrush(Color.FromArgb(255, 10, 20, 30));

            Assert.Equal(42, view.Implementation.Value);
            var engine = view.Implementation.NeedleBrush.Color;
            Assert.Equal((10, 20, 30), (engine.R, engine.G, engine.B));
            Assert.Equal(30, ((SolidColorBrush)view.NeedleBrush).Color.B);
        }

        [Fact]
        public void DraggingTheNeedleByTouchSetsTheValue()
        {
            var view = new RadialGaugeView(Android.App.Application.Context);
            view.Layout(0, 0, 300, 300);
            view.IsNeedleDraggingEnabled = true;
            var onNeedle = view.Implementation.GetPointForValue(0, 0.4);
            var target = view.Implementation.GetPointForValue(6, 0.4);

            view.OnTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, (float)onNeedle.X, (float)onNeedle.Y, 0));
            view.OnTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Move, (float)target.X, (float)target.Y, 0));
            view.OnTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, (float)target.X, (float)target.Y, 0));

            Assert.Equal(6, view.Value, 3);
        }

        [Fact]
        public void BulletGraphRangesAddedToTheViewReachTheGauge()
        {
            var view = new BulletGraphView(Android.App.Application.Context);
            view.Ranges.Add(new LinearGraphRange { StartValue = 2, EndValue = 5 });

            Assert.Equal(5, view.Implementation.Ranges[0].EndValue);
            Assert.Equal(2, view.Ranges[0].StartValue);
        }

        [Fact]
        public void AndroidConverterScalesUnitsByDisplayDensityAndKeepsBrushColour()
        {
            // The stand-in display has density 2.625.
            Assert.Equal(26.25, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, 10.0), 3);
            Assert.Equal(27, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, 10));
            Assert.Equal(10, AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, 26.25), 3);
            Assert.Equal(Android.Graphics.TypefaceStyle.BoldItalic, AndroidAPIConverter.GetFontStyle(AndroidAPIConverter.GetFontInfo("serif", 12, Android.Graphics.TypefaceStyle.BoldItalic)));

            var droid = AndroidAPIConverter.GetDroidColor(Infragistics.Core.APIConverter.Convert(new SolidColorBrush(Color.FromArgb(128, 1, 2, 3))));
            Assert.Equal(new Android.Graphics.Color(1, 2, 3, 128), droid);
        }

        [Fact]
        public void CanvasRenderersSkipHiddenPolygonsAndPolylinesAndEmptyPolylineSegments()
        {
            var red = new Infragistics.Portable.Graphics.Media.Brush { Fill = "red" };
            var square = new Infragistics.Portable.PointCollection { new Infragistics.Portable.Point(0, 0), new Infragistics.Portable.Point(20, 0), new Infragistics.Portable.Point(20, 20), new Infragistics.Portable.Point(0, 20) };
            var figure = new Infragistics.Portable.Graphics.Media.PathFigure();
            figure.Segments.Add(new Infragistics.Portable.Graphics.Media.PolyLineSegment());
            var geometry = new Infragistics.Portable.Graphics.Media.PathGeometry();
            geometry.Figures.Add(figure);
            var path = new Infragistics.Portable.Graphics.Shapes.Path { Data = geometry, Stroke = red };

            using (var surface = SkiaSharp.SKSurface.Create(new SkiaSharp.SKImageInfo(20, 20)))
            {
                var skia = new Infragistics.Portable.Controls.SkiaSharpCanvasRenderer { Data = surface };
                skia.RenderPolygon(new Infragistics.Portable.Graphics.Shapes.Polygon { Points = square, Fill = red, Visibility = Infragistics.Portable.Components.UI.Visibility.Collapsed });
                skia.RenderPolyline(new Infragistics.Portable.Graphics.Shapes.Polyline { Points = square, Fill = red, Visibility = Infragistics.Portable.Components.UI.Visibility.Collapsed });
                skia.RenderPath(path);
                Assert.Equal(0, surface.PeekPixels().GetPixelColor(10, 10).Alpha);
            }

            var android = new AndroidCanvasRenderer { Data = new Android.Graphics.Canvas() };
            android.RenderPath(path);
        }

        [Fact]
        public void AndroidCanvasRendererMeasuresTextInTheFontSetByFontInfo()
        {
            var renderer = new AndroidCanvasRenderer { Data = new Android.Graphics.Canvas() };
            renderer.SetFontInfo(new Infragistics.Portable.FontInfo { FontFamily = "serif", FontSize = 30 });

            // The stand-in paint measures half the text size per character.
            Assert.Equal(60, renderer.MeasureTextWidth("abcd"));
        }

        [Fact]
        public void SparklineLabelsTheEndsOfItsDataRangeAndFollowsItsSource()
        {
            var data = new ObservableCollection<Reading> { new Reading { Value = 4 }, new Reading { Value = -2 }, new Reading { Value = double.NaN }, new Reading { Value = 9 } };
            var view = new SparklineView(Android.App.Application.Context) { ItemsSource = data, ValueMemberPath = "Value", VerticalAxisVisibility = Infragistics.Core.Visibility.Visible };
            var labels = new List<object>();
            view.FormatLabel += (s, e) => labels.Add(e.Value);

            view.Draw(new Android.Graphics.Canvas());
            Assert.Equal(new object[] { 9.0, -2.0 }, labels);

            labels.Clear();
            data.Add(new Reading { Value = 12 });
            view.Draw(new Android.Graphics.Canvas());
            Assert.Equal(new object[] { 12.0, -2.0 }, labels);
        }
    }
}
