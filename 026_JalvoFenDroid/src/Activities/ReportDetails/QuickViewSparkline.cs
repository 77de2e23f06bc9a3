/*
 * Shows a waiting indicator while a tag view model has an update pending, then draws that model's
 * sparkline. Assigning TagViewModel moves the PropertyChanged subscription from the old model to
 * the new one and picks the initial state. The handler then waits for PendingUpdate to turn false
 * before swapping the indicator for the chart. Init inflates the layout and finds both child
 * views, but the JNI-handle constructor does not call it.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Autofac;
using JalvoFen.IOC;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities.ReportDetails
{
    public class QuickViewSparkline : FrameLayout
    {
        private BaseTagViewModel tagViewModel;
        private UserControls.WaitingIndicator waitingIndicator;
        private SparklineView sparklineView;

        public QuickViewSparkline(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public QuickViewSparkline(Context context) : base(context)
        {
            Init(context);
        }

        public QuickViewSparkline(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        public QuickViewSparkline(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init(context);
        }

        /// <summary>
        /// The property is write-only. Null just drops the old subscription and leaves both
        /// children as they were. A model with PendingUpdate true shows the indicator. Any other
        /// model is drawn at once.
        /// </summary>
        public BaseTagViewModel TagViewModel
        {
            set
            {
                if (tagViewModel != null)
                    tagViewModel.PropertyChanged -= TagViewModel_PropertyChanged;

                tagViewModel = value;

                if (tagViewModel != null)
                {
                    tagViewModel.PropertyChanged += TagViewModel_PropertyChanged;

                    if (tagViewModel.PendingUpdate)
                    {
                        waitingIndicator.Show();
                        // Invisible rather than Gone keeps the sparkline's layout space while the
                        // indicator is showing.
                        sparklineView.Visibility = ViewStates.Invisible;
                    }
                    else
                        ShowSparkline();
                }
            }
        }

        private void Init(Context context)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.QuickViewSparkline, this);

            waitingIndicator = FindViewById<UserControls.WaitingIndicator>(Resource.Id.WaitingIndicator);
            sparklineView = FindViewById<SparklineView>(Resource.Id.SparklineView);
        }

        /// <summary>
        /// The current activity's RunOnUiThread is used because the model may raise PropertyChanged
        /// off the UI thread. Only a PendingUpdate change that leaves it false redraws. The lambda
        /// reads the tagViewModel field when it runs, so a model swapped in before then is the one
        /// checked.
        /// </summary>
        private void TagViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            IOCManager.Container.Resolve<Services.ActivityService>().CurrentActivity.RunOnUiThread(() =>
            {
                if (e.PropertyName == "PendingUpdate" && !tagViewModel.PendingUpdate)
                    ShowSparkline();
            });
        }

        private void ShowSparkline()
        {
            // The `as` cast gives null for models that do not implement IAnalogTagViewModel, and
            // that null is passed through unchanged.
            sparklineView.DrawSparkline(tagViewModel as Interfaces.IAnalogTagViewModel);
            sparklineView.Visibility = ViewStates.Visible;
            waitingIndicator.Hide();
        }
    }
}
