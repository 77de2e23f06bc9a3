/*
 * Binds one quick-view item to a tag view model. UpdateAssociatedTag fills in the name, latest
 * value, chart and alert chip, and subscribes to the model so that later color or selection
 * changes repaint the selected-indicator strip. Only one model is subscribed at a time: rebinding
 * unsubscribes the previous one first, so a reused holder gets no stale updates. A click on the
 * sparkline passes the current model to OnSparkLineClickAction.
 */
using System;
using System.ComponentModel;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using JalvoFen.ViewModel;
using Java.Lang;
using JalvoFen.Droid.UserControls;

namespace JalvoFen.Droid.Activities.ReportDetails
{
    public class ReportDetailsQuickViewItemViewHolder : Java.Lang.Object
    {
        /// <summary>
        /// The model currently bound, which is the one unsubscribed on rebinding and the one passed
        /// to the click action.
        /// </summary>
        private BaseTagViewModel tagViewModel;

        public EllipsizingTextView TagNameTextView { get; set; }
        public TextView LatestReadValueTextView { get; set; }
        public QuickViewSparkline SparklineGraphView { get; set; }
        public QuickViewPercentInState QuickViewPercentInStateView { get; set; }
        public View SelectedIndicatorView { get; set; }
        public ImageView AlertIndicatorView { get; set; }
        public Action<BaseTagViewModel> OnSparkLineClickAction { get; set; }

        public void UpdateAssociatedTag(BaseTagViewModel tagViewModel, EllipsizingTextView.RequestSplitTextDelegate requestSplitText)
        {
            var taldatraTagViewModel = tagViewModel as TALDATRAStateTagViewModel;

            // Detach from the old model first, or its color changes would keep repainting this row
            // after it shows another tag.
            if (this.tagViewModel != null)
            {
                this.tagViewModel.PropertyChanged -= TagViewModel_PropertyChanged;
            }

            // Attach the click handler only when the view has no listeners yet, so binding again
            // does not add it a second time.
            if(!SparklineGraphView.HasOnClickListeners)
            {
                SparklineGraphView.Click += SparklineGraphViewOnClick;
            }

            this.tagViewModel = tagViewModel;
            this.tagViewModel.PropertyChanged += TagViewModel_PropertyChanged;
            TagNameTextView.Text = tagViewModel.ShortDisplayName;
            TagNameTextView.RequestSplitText = requestSplitText;
            LatestReadValueTextView.Text = tagViewModel.LastValue;

            // State tags show a percent-in-state view instead of the sparkline, and the unused
            // view is set to Gone so it takes no space.
            if(taldatraTagViewModel != null)
            {
                SparklineGraphView.Visibility = ViewStates.Gone;
                QuickViewPercentInStateView.Visibility = ViewStates.Visible;
                QuickViewPercentInStateView.StateTagViewModel = taldatraTagViewModel;
            }
            else
            {
                SparklineGraphView.Visibility = ViewStates.Visible;
                QuickViewPercentInStateView.Visibility = ViewStates.Gone;
                SparklineGraphView.TagViewModel = tagViewModel;
            }

            
            // Alert takes priority: a red chip when in alert, a green chip when an alert is only
            // configured, and otherwise Invisible so the layout keeps its slot.
            if (this.tagViewModel.IsInAlert())
            {
                AlertIndicatorView.Visibility = ViewStates.Visible;
                AlertIndicatorView.SetImageResource(Resource.Drawable.red_chip_circle);
            }
            else if (this.tagViewModel.HasAlertSettingConfigured)
            {
                AlertIndicatorView.Visibility = ViewStates.Visible;
                AlertIndicatorView.SetImageResource(Resource.Drawable.green_chip_circle);
            }
            else
            {
                AlertIndicatorView.Visibility = ViewStates.Invisible;
            }

            UpdateSelectedIndicatorColor(this.tagViewModel.ColorCode);
            AlertIndicatorView.Invalidate();

        }

        private void TagViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(BaseTagViewModel.ColorCode) || e.PropertyName == nameof(BaseTagViewModel.IsSelected))
            {
                UpdateSelectedIndicatorColor(tagViewModel.ColorCode);
            }
        }

        /// <summary>
        /// An empty or null code clears the strip to transparent; otherwise the code is parsed, so
        /// "#FF0000" gives red.
        /// </summary>
        private void UpdateSelectedIndicatorColor(string colorCode)
        {
            if(string.IsNullOrEmpty(colorCode))
            {
                SelectedIndicatorView.SetBackgroundColor(Color.Transparent);
            }
            else
            {
                SelectedIndicatorView.SetBackgroundColor(Color.ParseColor(colorCode));
            }
        }

        private void SparklineGraphViewOnClick(object sender, System.EventArgs eventArgs)
        {
            OnSparkLineClickAction.Invoke(tagViewModel);
        }
    }

}
