/*
 * Shows a state tag's percentage-in-state text, or a waiting indicator while the tag's view model
 * reports a pending update. Assigning StateTagViewModel moves the PropertyChanged subscription to
 * the new model and picks what to show first. The handler then switches to the text once
 * PendingUpdate turns false. Child views are found in Init, so the setter needs one of the Context
 * constructors to have run first.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Autofac;
using JalvoFen.Droid.Services;
using JalvoFen.Droid.UserControls;
using JalvoFen.IOC;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities.ReportDetails
{
    public class QuickViewPercentInState : FrameLayout
	{
		public QuickViewPercentInState(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public QuickViewPercentInState(Context context) : base(context)
		{
			Init(context);
		}

		public QuickViewPercentInState(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Init(context);
		}

		public QuickViewPercentInState(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Init(context);
		}

		public TALDATRAStateTagViewModel StateTagViewModel
		{
			set
			{
				// Unsubscribing the previous model first keeps a reused view from reacting to a
				// model it no longer shows. Assigning null only drops the subscription and leaves
				// the display as it was.
				if (stateTagViewModel != null)
					stateTagViewModel.PropertyChanged -= StateTagViewModel_PropertyChanged;

				stateTagViewModel = value;

                if (stateTagViewModel != null)
                {
                    stateTagViewModel.PropertyChanged += StateTagViewModel_PropertyChanged;
                    if (stateTagViewModel.PendingUpdate)
                    {
						waitingIndicator.Show();
						textView.Visibility = ViewStates.Invisible;
                    }
                    else
                    {
                        ShowTextView();
                    }
                }
			}
		}

		private void Init(Context context)
		{
			var view = LayoutInflater.From(context).Inflate(Resource.Layout.QuickViewPercentInState, this);
			waitingIndicator = FindViewById<WaitingIndicator>(Resource.Id.waitingIndicator);
			textView = FindViewById<TextView>(Resource.Id.percentInStateTextView);
		}

		private void StateTagViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// The event may arrive off the UI thread, so the view work is posted through the
			// current activity resolved from the container.
			IOCManager.Container.Resolve<ActivityService>().CurrentActivity.RunOnUiThread(() =>
			{
				if (e.PropertyName == nameof(stateTagViewModel.PendingUpdate))
				{
					if (!stateTagViewModel.PendingUpdate)
					{
						ShowTextView();
					}
				}
			});
		}

		private void ShowTextView()
		{
			textView.Text = stateTagViewModel.PercentageInState;
			textView.Visibility = ViewStates.Visible;
			waitingIndicator.Hide();
		}

		private TALDATRAStateTagViewModel stateTagViewModel;
		private WaitingIndicator waitingIndicator;
		private TextView textView;
	}
}
