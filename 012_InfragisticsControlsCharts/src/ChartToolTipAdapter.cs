/*
 * Turns a tooltip refresh into a ChartTooltipUpdating event. Handlers receive the data, the
 * current view and the update info, and may replace CurrentView, which is then returned. With no
 * handlers, the current view comes back unchanged.
 */
using Android.Views;

namespace Infragistics.Controls.Charts
{
    internal class ChartToolTipAdapter
    {
        object _owner;
        public ChartToolTipAdapter(object owner)
        {
            _owner = owner;
        }

        public View GetView(DataContext currentData, View currentView, CustomContentUpdateInfo updateInfo)
        {
            if (ChartTooltipUpdating != null)
            {
                ChartToolTipUpdatingEventArgs e = new ChartToolTipUpdatingEventArgs();
                e.CurrentData = currentData;
                e.CurrentView = currentView;
                e.UpdateInfo = updateInfo;
                // The stored owner object is passed as the sender.
                ChartTooltipUpdating(_owner, e);

                return e.CurrentView;
            }

            return currentView;
        }

        public event ChartToolTipUpdatingEventHandler ChartTooltipUpdating;
    }

    /// <summary>
    /// Carries one refresh to handlers. Only CurrentView has a public setter, so it is how a
    /// handler supplies a view.
    /// </summary>
    public class ChartToolTipUpdatingEventArgs
    {
        public View CurrentView
        {
            get;
            set;
        }

        public DataContext CurrentData
        {
            get;
            internal set;
        }

        public CustomContentUpdateInfo UpdateInfo
        {
            get;
            internal set;
        }
    }
}
