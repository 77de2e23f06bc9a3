/*
 * Supplies the template callbacks that measure and draw pie and doughnut legend entries and their
 * colour badges. The item renderers take the slice data context and its series, ready the series'
 * badge for rendering, and pass everything to the shared core legend renderer with the series'
 * badge template and the legend's external object. The badge callbacks draw one rectangle, filled
 * and outlined with the slice context's brushes, into the rendering context given as the template
 * context. The measure callbacks leave the measure info unchanged, so sizes set by the caller
 * stand.
 */
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable;
using Infragistics.Portable.Components.Data;
using Shapes = Infragistics.Portable.Graphics.Shapes;
using Media = Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Charts.Implementation
{
    internal static class PieLegendTemplates
    {
        internal static void DefaultLegendItemMeasure(DataTemplateMeasureInfo info)
        {
        }

        internal static void LegendItemBadgeMeasure(DataTemplateMeasureInfo info)
        {
        }

        /// <summary>
        /// info.Data must be a PieSliceDataContext whose Series is a PieChartBase, or the casts
        /// throw. A null legend label falls back to the text Pie Item.
        /// </summary>
        internal static void PieLegendItemRender(DataTemplateRenderInfo info)
        {
            PieSliceDataContext context = (PieSliceDataContext)info.Data;
            PieChartBase series = (PieChartBase)context.Series;
            DataTemplate badgeTemplate = series.LegendItemBadgeTemplate;
            object label = (object)context.LegendLabel ?? "Pie Item";
            DiscreteLegendBadgeInformation badgeInfo = series.GetDiscreteLegendBadgeInfo(context);
            // The badge's rendering context is made ready before the core renderer draws into it.
            badgeInfo.Badge.EnsureRenderContextReady();
            object externalObject = null;
            var legend = series.Legend;
            // Without an attached legend, the external object stays null.
            if (legend != null)
            {
                externalObject = legend.ExternalObject;
            }
            LegendTemplates.CoreLegendItemRender(series.GetDiscreteLegendItem(context), badgeInfo.Badge, badgeInfo.Context, info.Context, info.XPosition, info.YPosition, info.AvailableWidth, info.AvailableHeight, info.Data, label.ToString(), badgeTemplate, info.PassInfo, externalObject);
        }

        /// <summary>
        /// Insets the badge rectangle by the slice stroke thickness on every side, plus one extra
        /// unit on the left and right. For example, a 20 by 12 area with stroke 1 gives a 16 by 10
        /// rectangle at (2, 1).
        /// </summary>
        internal static void PieBadgeTemplate(DataTemplateRenderInfo info)
        {
            PieSliceDataContext dataContext = (PieSliceDataContext)info.Data;
            object context = info.Context;
            if (dataContext.ItemBrush != null)
            {
                dataContext.ActualItemBrush = dataContext.ItemBrush;
            }
            else
            {
                dataContext.ActualItemBrush = dataContext.ItemBrush;
            }
            // info.Context must be a RenderingContext, and the badge is drawn into it.
            RenderingContext rc = (RenderingContext)context;
            Slice scustom = dataContext.Slice;

            Infragistics.Portable.Graphics.Shapes.Rectangle rect = new Infragistics.Portable.Graphics.Shapes.Rectangle();
            rect.Width = info.AvailableWidth - scustom.StrokeThickness * 2 - 2;
            rect.Height = info.AvailableHeight - scustom.StrokeThickness * 2;
            rect.CanvasLeft = scustom.StrokeThickness + 1;
            rect.CanvasTop = scustom.StrokeThickness;
            rect.StrokeThickness = scustom.StrokeThickness;
            // A NaN opacity leaves the rectangle's default opacity in place.
            if (!double.IsNaN(dataContext.Opacity))
            {
                rect.Opacity = dataContext.Opacity;
            }
            rect.Fill = dataContext.ItemBrush;
            rect.Stroke = dataContext.Outline;
            rc.RenderRectangle(rect);
        }

        /// <summary>
        /// Same flow as PieLegendItemRender for ring series, with Doughnut Item as the fallback
        /// label and the same requirement that Series be of the expected type.
        /// </summary>
        internal static void DoughnutLegendItemRender(DataTemplateRenderInfo info)
        {
            PieSliceDataContext context = (PieSliceDataContext)info.Data;
            RingSeriesBase series = (RingSeriesBase)context.Series;
            DataTemplate badgeTemplate = series.LegendItemBadgeTemplate;
            object label = (object)context.LegendLabel ?? "Doughnut Item";
            DiscreteLegendBadgeInformation badgeInfo = series.GetDiscreteLegendBadgeInfo(context);
            badgeInfo.Badge.EnsureRenderContextReady();
            object externalObject = null;
            var legend = series.Legend;
            if (legend != null)
            {
                externalObject = legend.ExternalObject;
            }
            LegendTemplates.CoreLegendItemRender(series.GetDiscreteLegendItem(context), badgeInfo.Badge, badgeInfo.Context, info.Context, info.XPosition, info.YPosition, info.AvailableWidth, info.AvailableHeight, info.Data, label.ToString(), badgeTemplate, info.PassInfo, externalObject);
        }

        /// <summary>
        /// Same geometry, brushes and opacity rule as PieBadgeTemplate.
        /// </summary>
        internal static void DoughnutBadgeTemplate(DataTemplateRenderInfo info)
        {
            PieSliceDataContext dataContext = (PieSliceDataContext)info.Data;
            object context = info.Context;
            if (dataContext.ItemBrush != null)
            {
                dataContext.ActualItemBrush = dataContext.ItemBrush;
            }
            else
            {
                dataContext.ActualItemBrush = dataContext.ItemBrush;
            }
            RenderingContext rc = (RenderingContext)context;
            Slice scustom = dataContext.Slice;

            Infragistics.Portable.Graphics.Shapes.Rectangle rect = new Infragistics.Portable.Graphics.Shapes.Rectangle();
            rect.Width = info.AvailableWidth - scustom.StrokeThickness * 2 - 2;
            rect.Height = info.AvailableHeight - scustom.StrokeThickness * 2;
            rect.CanvasLeft = scustom.StrokeThickness + 1;
            rect.CanvasTop = scustom.StrokeThickness;
            rect.StrokeThickness = scustom.StrokeThickness;
            if (!double.IsNaN(dataContext.Opacity))
            {
                rect.Opacity = dataContext.Opacity;
            }
            rect.Fill = dataContext.ItemBrush;
            rect.Stroke = dataContext.Outline;
            rc.RenderRectangle(rect);
        }
    }
}
