/*
 * Draws a tag's time/value history as a bare area chart with the Infragistics DataChartView.
 * DrawSparkline stores the model and creates the chart once, sized to fill this frame. DrawChart
 * then rebuilds both axes and the series from the model's TimeValueCollection on each call. Axis
 * labels are collapsed and axis and grid strokes are transparent, so only the outlined filled area
 * is visible. The view intercepts every touch, so the chart itself never receives touch events.
 */
using System;
using Android.Runtime;
using Android.Content;
using Android.Util;
using Android.Views;
using Autofac;
using Android.Graphics;
using Android.Widget;

using Infragistics.Controls.Charts;
using Infragistics.Controls;
using Infragistics.Core;
using Infragistics.Core.Graphics;
using JalvoFen.Resources;
using JalvoFen.ViewModel;
using JalvoFen.ViewModel.TALDATRA;
using JalvoFen.ServerSchema;
using JalvoFen.Model;
using JalvoFen.Interfaces;

namespace JalvoFen.Droid.Activities.ReportDetails
{
    public class SparklineView : FrameLayout
    {
        /// <summary>
        /// Holds the model from the latest DrawSparkline call; DrawChart reads its
        /// TimeValueCollection and, for TALDATRA models, its tag's interpolation.
        /// </summary>
        private IAnalogTagViewModel tagViewModel;
        /// <summary>
        /// Null until the first DrawSparkline call; later calls reuse the same chart.
        /// </summary>
        private DataChartView dataView;

        public SparklineView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public SparklineView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void DrawSparkline(IAnalogTagViewModel tagViewModel)
        {
            this.tagViewModel = tagViewModel;

            // Creating the chart only once keeps repeated calls from stacking extra chart children
            // in the frame.
            if (dataView == null)
            {
                dataView = new DataChartView(Context);
                dataView.CrosshairVisibility = Infragistics.Core.Visibility.Collapsed;
                dataView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                dataView.SetBackgroundColor(Android.Graphics.Color.Transparent);
                AddView(dataView);
            }
            DrawChart();
        }

        /// <summary>
        /// Returning true routes every gesture to this frame's own OnTouchEvent, so the chart child
        /// cannot be panned, zoomed or tapped.
        /// </summary>
        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return true;
        }

        private void DrawChart()
        {
            // Clearing first makes each draw replace the previous axes and series instead of
            // adding to them.
            dataView.Series.Clear();
            dataView.Axes.Clear();


            // Labels are collapsed and both strokes are transparent, so the 0.1 gridline thickness
            // draws nothing visible.
            NumericYAxis yaxis = new NumericYAxis();
            yaxis.LabelVisibility = Infragistics.Core.Visibility.Collapsed;
            yaxis.MajorStrokeThickness = 0.1;
            yaxis.Stroke = new SolidColorBrush() { Color = Colors.Transparent };
            yaxis.MajorStroke = new SolidColorBrush() { Color = Colors.Transparent };

            dataView.Axes.Add(yaxis);

            // The axis and the series share one ItemsSource, and each item must expose a TimeStamp
            // property for DateTimeMemberPath, so points line up in time.
            CategoryDateTimeXAxis xaxis = new CategoryDateTimeXAxis();
            xaxis.MajorStrokeThickness = 0.1;
            xaxis.ItemsSource = tagViewModel.TimeValueCollection;
            xaxis.Label = "Label";
            xaxis.DateTimeMemberPath = "TimeStamp";
            xaxis.LabelVisibility = Infragistics.Core.Visibility.Collapsed;
            xaxis.Stroke = new SolidColorBrush() { Color = Colors.Transparent };
            xaxis.MajorStroke = new SolidColorBrush() { Color = Colors.Transparent };
            dataView.Axes.Add(xaxis);

            // Discrete is the default. It is replaced only when the model is a
            // TALDATRAAnalogTagViewModel whose TagModel is a TALDATRAAnalogTag, in which case that
            // tag's InterpolationType is used.
            InterpolationType interpolationType = InterpolationType.Discrete;

            if (tagViewModel as TALDATRAAnalogTagViewModel is TALDATRAAnalogTagViewModel analogTagStateViewModel)
            {
                if (analogTagStateViewModel.TagModel as TALDATRAAnalogTag is TALDATRAAnalogTag analogStateTag)
                {
                    interpolationType = analogStateTag.InterpolationType;
                }
            }

            // These are Android colors from resources; their A, R, G, B parts are copied into
            // Infragistics colors because the chart brushes take that type. The darker main color
            // becomes the outline and Base1 becomes the fill.
            var borderColor = Resources.GetColor(Resource.Color.MainDarker);
            var background = Resources.GetColor(Resource.Color.Base1);

            var brushColor = Infragistics.Core.Graphics.Color.FromArgb(borderColor.A, borderColor.R, borderColor.G, borderColor.B);
            var backgroundBrushColor = Infragistics.Core.Graphics.Color.FromArgb(background.A, background.R, background.G, background.B);

            // Both branches add the same area series, reading each item's Value property with a
            // 1-pixel outline. Any interpolation other than Discrete takes the second branch,
            // which also sets TrendLineType to None.
            if (interpolationType == InterpolationType.Discrete)
            {
                dataView.Series.Add(new AreaSeries
                {
                    XAxis = xaxis,
                    YAxis = yaxis,
                    Outline = new SolidColorBrush { Color = brushColor },
                    Brush = new SolidColorBrush { Color = backgroundBrushColor },
                    MarkerType = MarkerType.None,
                    ValueMemberPath = "Value",
                    ItemsSource = tagViewModel.TimeValueCollection,
                    TrendLineThickness = 1,
                    Thickness = 1
                });
            }
            else
            {
                dataView.Series.Add(new AreaSeries
                {
                    XAxis = xaxis,
                    YAxis = yaxis,
                    TrendLineType = Infragistics.Controls.TrendLineType.None,
                    Outline = new SolidColorBrush { Color = brushColor },
                    Brush = new SolidColorBrush { Color = backgroundBrushColor },
                    MarkerType = MarkerType.None,
                    ValueMemberPath = "Value",
                    ItemsSource = tagViewModel.TimeValueCollection,
                    TrendLineThickness = 1,
                    Thickness = 1
                });
            }
        }
    }
}
