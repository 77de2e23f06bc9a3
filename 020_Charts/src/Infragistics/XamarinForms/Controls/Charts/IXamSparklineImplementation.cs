/*
 * Declares the internal contract for a sparkline implementation: teardown, resize notice, per-item
 * change notices for a data source, visual data export as an object or serialized string, and a
 * label formatting event.
 */
using Infragistics.Controls.Charts.VisualData;


namespace Infragistics.XamarinForms.Controls.Charts
{
    internal interface IXamSparklineImplementation
    {
        void Destroy();
        void NotifyResized();
        void NotifySetItem(object source_, int index, object oldItem, object newItem);

        /// <summary>
        /// Clearing passes no index or items, only the source whose contents were emptied.
        /// </summary>
        void NotifyClearItems(object source_);

        void NotifyInsertItem(object source_, int index, object newItem);

        void NotifyRemoveItem(object source_, int index, object oldItem);

        SparklineVisualData ExportVisualData();
        string ExportSerializedVisualData();
        event SparklineFormatLabelEventHandler FormatLabel;
    }
}
