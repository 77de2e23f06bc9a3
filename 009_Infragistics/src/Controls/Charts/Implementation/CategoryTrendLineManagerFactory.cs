/*
 * Picks the trend line manager for a category series based on its x axis. A sorting axis always
 * yields a new SortingTrendLineManager, whose two delegates read axis values through the axis's
 * sorted order and map scaled x back to axis values. Any other axis keeps the given manager when
 * it is already of Category type and otherwise replaces it with a new CategoryTrendLineManager.
 * Whenever a manager is replaced, the old one is detached first, and the new one is attached to
 * the root canvas and series before it is returned.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Infragistics.Core.Controls;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI.Controls;

using TSImportModuleAttribute = Infragistics.Portable.Runtime.TSImportModuleAttribute;

namespace Infragistics.Controls.Charts.Implementation
{
    [TSImportModule("igniteui-core/type", "TypeRegistrar")]
    [TSImportModule("igniteui-core/type", "NotSupportedException")]
    internal class CategoryTrendLineManagerFactory
    {
        internal static ITrendLineManager SelectManager(ITrendLineManager trendLineManager, CategoryAxisBase xAxis, Canvas rootCanvas, Series series, SRProvider sr)
        {
            // On a sorting axis the manager is rebuilt on every call, even if the current one is
            // already a sorting manager, and the new delegates close over the axis and series
            // passed in.
            if (xAxis != null && xAxis is ISortingAxis)
            {
                if (trendLineManager != null)
                {
                    trendLineManager.Detach();
                }

                SortingTrendLineManager sortingTrendLineManager = new SortingTrendLineManager(
                    x =>
                    {
                        int actualIndex = x;
                        ISortingAxis sortingAxis = xAxis as ISortingAxis;
                        if (sortingAxis != null)
                        {
                            // Clamps the index to the last sorted position, so an index past the
                            // end, such as 12 with 10 sorted indices, reads position 9.
                            x = Math.Min(x, sortingAxis.SortedIndices.Count - 1);
                            actualIndex = sortingAxis.SortedIndices[x];
                        }

                        return sortingAxis.GetUnscaledValueAt(actualIndex);

                    }, (x, viewport, window) =>
                {
                    // Builds scaler parameters from the supplied window and viewport, the series'
                    // effective viewport and the axis inversion, then maps the scaled x back to an
                    // axis value.
                    Rect effectiveViewport = series.GetEffectiveViewport(series.View);
                    ScalerParams sp = new ScalerParams(window, viewport, xAxis.IsInverted, effectiveViewport);
                    return xAxis.GetUnscaledValue(x, sp);
                });
                sortingTrendLineManager.AttachPolyLine(rootCanvas, series);
                return sortingTrendLineManager;
            }

            // On a non-sorting axis the current manager is kept only when it is already a Category
            // manager; a null manager or any other type is replaced.
            if (trendLineManager == null || trendLineManager.ManagerType != TrendLineManagerType.Category)
            {
                if (trendLineManager != null)
                {
                    trendLineManager.Detach();
                }

                ITrendLineManager categoryTrendLineManager = new CategoryTrendLineManager();
                categoryTrendLineManager.AttachPolyLine(rootCanvas, series);
                return categoryTrendLineManager;
            }

            return trendLineManager;
        }
    }
}
