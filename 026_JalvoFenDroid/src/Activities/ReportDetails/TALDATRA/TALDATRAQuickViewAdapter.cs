/*
 * Adapter over TALDATRA tag view models with two row types: 1 for state-tag models and 0 for every
 * other item.
 */
using GalaSoft.MvvmLight.Helpers;
using Android.Views;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities.ReportDetails.TALDATRA
{
    public class TALDATRAQuickViewAdapter : ObservableAdapter<TALDATRATagViewModel>
    {
        public override int ViewTypeCount => 2;

        public override int GetItemViewType(int position)
        {
            return this.DataSource[position] is TALDATRAStateTagViewModel ? 1 : 0;
        }
    }
}
