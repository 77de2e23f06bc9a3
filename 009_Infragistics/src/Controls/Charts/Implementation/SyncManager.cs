/*
 * Connects a SeriesViewer to the named sync channel in its SyncSettings, or detaches it.
 * EnsureSyncChannel and SuspendSyncChannel decide whether a change is due, and both go through
 * ChangeSyncChannel. ChangeSyncChannel swaps the chart's ActualSyncLink for one from the shared
 * SyncLinkManager and releases the link it replaced. Both entry points leave a chart without
 * SyncSettings untouched.
 */
using Infragistics.Controls.Charts;

namespace Infragistics.Controls.Charts.Implementation
{
    internal class SyncManager
    {
        internal static void SuspendSyncChannel(SeriesViewer chart)
        {
            SyncSettings settings = GetSyncSettings(chart);
            if (settings == null) return;

            // Suspension acts only on a chart that is sync-ready and already joined to the exact
            // channel its settings name; passing null as the new channel selects the disconnect
            // branch.
            if (chart.IsSyncReady == false) return;

            if (chart.SyncChannel != settings.SyncChannel) return;

            ChangeSyncChannel(chart, chart.SyncChannel, null);
        }

        internal static void EnsureSyncChannel(SeriesViewer chart)
        {
            SyncSettings settings = GetSyncSettings(chart);
            if (settings == null) return;

            if (chart.IsSyncReady && chart.SyncChannel == settings.SyncChannel) return;

            // The old name is taken only when the chart is sync-ready, so a chart that is not yet
            // ready joins the new channel without releasing a link.
            string oldChannelName = null;
            if (chart.IsSyncReady)
                oldChannelName = chart.SyncChannel;

            ChangeSyncChannel(chart, oldChannelName, settings.SyncChannel);
        }

        internal static void ChangeSyncChannel(SeriesViewer chart, string oldSyncChannel, string newSyncChannel)
        {
            if (chart != null)
            {
                if (string.IsNullOrEmpty(newSyncChannel))
                {
                    // disable synchronization
                    SyncLink oldLink = chart.ActualSyncLink;
                    chart.ActualSyncLink = null;
                    // After disconnecting, the chart holds a new SyncLink that did not come from
                    // the manager, rather than null.
                    chart.ActualSyncLink = new SyncLink();
                    if (oldLink != null)
                        SyncLinkManager.Instance().ReleaseLink(oldLink);
                    chart.SyncChannel = null;
                }
                else
                {
                    // change channel
                    if (string.IsNullOrEmpty(oldSyncChannel) == false)
                    {
                        // unregister from old sync channel
                        SyncLink oldLink = chart.ActualSyncLink;
                        chart.ActualSyncLink = null;
                        if (oldLink != null)
                            SyncLinkManager.Instance().ReleaseLink(oldLink);
                    }

                    chart.ActualSyncLink = SyncLinkManager.Instance().GetLink(newSyncChannel);
                    chart.SyncChannel = newSyncChannel;
                }
            }
        }

        public static void SetSyncSettings(Infragistics.Portable.Components.DependencyObject target, SyncSettings syncSettings)
        {
            ((SeriesViewer)target).SyncSettings = syncSettings;
        }

        public static SyncSettings GetSyncSettings(Infragistics.Portable.Components.DependencyObject target)
        {
            return ((SeriesViewer)target).SyncSettings;
        }
    }
}
