/*
 * Base for user-supplied tooltip view factories: a subclass keeps the constructor's context and
 * implements GetView to return a new or reused view for the given data.
 */
using Android.Content;
using Android.Views;

namespace Infragistics.Controls.Charts
{
    public abstract class ChartToolTipContainerAdapter
    {
        private Context _context;
        public ChartToolTipContainerAdapter(Context context)
        {
            this._context = context;
        }

        public Context getContext()
        {
            return this._context;
        }

        public abstract View GetView(DataContext currentData, View currentView, CustomContentUpdateInfo updateInfo);
    }
}
