/*
 * Holds the views of one quick-view tag row and binds them to a tag view model.
 * UpdateAssociatedTag moves the PropertyChanged subscription to the new model, fills in the name
 * and last value, picks the bell icon and sets the selection colour bar. Later ColorCode or
 * IsSelected changes repaint that bar on the UI thread. Subclasses call this base binding first,
 * then fill their own views.
 */
using System;
using Android.App;
using Android.Graphics;
using JalvoFen.ViewModel;
using EventHandler = System.EventHandler;
using TextUtils = Android.Text.TextUtils;
using ImageView = Android.Widget.ImageView;
using TextView = Android.Widget.TextView;
using View = Android.Views.View;

namespace JalvoFen.Droid.Activities.ReportDetails
{
    public class TALDATRAQuickViewBaseItemViewHolder : Java.Lang.Object
    {
        protected BaseTagViewModel tagViewModel;

        public UserControls.EllipsizingTextView TagNameTextView { get; set; }

        public TextView LatestReadValueTextView { get; set; }

        public View SelectedIndicatorView { get; set; }

        public ImageView AlertIndicatorView { get; set; }

        public virtual void UpdateAssociatedTag(BaseTagViewModel tagViewModel, UserControls.EllipsizingTextView.RequestSplitTextDelegate requestSplitText)
        {
            // Dropping the old subscription keeps a recycled holder from repainting for a tag it
            // no longer shows. The new model must not be null, because it is dereferenced right
            // after.
            if (this.tagViewModel != null)
            {
                this.tagViewModel.PropertyChanged -= TagViewModel_PropertyChanged;
            }

            this.tagViewModel = tagViewModel;
            this.tagViewModel.PropertyChanged += TagViewModel_PropertyChanged;

            TagNameTextView.Text = tagViewModel.ShortDisplayName;
            TagNameTextView.RequestSplitText = requestSplitText;
            LatestReadValueTextView.Text = tagViewModel.LastValue;

            // An active alert shows the selected bell and an alert setting without an active alert
            // shows the deselected one. With neither, the icon is hidden but keeps its space.
            if (this.tagViewModel.IsInAlert())
            {
                this.AlertIndicatorView.Visibility = Android.Views.ViewStates.Visible;
                this.AlertIndicatorView.SetImageResource(Resource.Drawable.bell_icon_selected);
            }
            else if (this.tagViewModel.HasAlertSettingConfigured)
            {
                this.AlertIndicatorView.Visibility = Android.Views.ViewStates.Visible;
                this.AlertIndicatorView.SetImageResource(Resource.Drawable.bell_icon_deselected);
            }
            else
            {
                this.AlertIndicatorView.Visibility = Android.Views.ViewStates.Invisible;
            }

            UpdateSelectedIndicatorColor(this.tagViewModel.ColorCode);

            this.AlertIndicatorView.Invalidate();
        }

        private void TagViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(tagViewModel.ColorCode) || e.PropertyName == nameof(tagViewModel.IsSelected))
            {
                UpdateSelectedIndicatorColor(tagViewModel.ColorCode);
            }
        }

        private void UpdateSelectedIndicatorColor(string colorCode)
        {
            (SelectedIndicatorView.Context as Activity).RunOnUiThread(() =>
            {
                if (string.IsNullOrEmpty(colorCode))
                {
                    this.SelectedIndicatorView.SetBackgroundColor(Color.Transparent);
                }
                else
                {
                    this.SelectedIndicatorView.SetBackgroundColor(Color.ParseColor(colorCode));
                }
            });
        }
    }
}
