/*
 * Extends the base tag row with a sparkline that receives the bound tag. On click, it passes the
 * tag bound at that moment to OnSparkLineClickAction.
 */
using System;
using Android.App;
using Android.Graphics;
using JalvoFen.ViewModel;
using EventHandler = System.EventHandler;
using TextUtils = Android.Text.TextUtils;

namespace JalvoFen.Droid.Activities.ReportDetails
{
	public class TALDATRAQuickViewAnalogItemViewHolder : TALDATRAQuickViewBaseItemViewHolder
	{
        public System.Action<BaseTagViewModel> OnSparkLineClickAction { get; set; }

        public QuickViewSparkline SparklineGraphView { get; set; }

		public override void UpdateAssociatedTag(BaseTagViewModel tagViewModel, UserControls.EllipsizingTextView.RequestSplitTextDelegate requestSplitText)
		{			
			base.UpdateAssociatedTag(tagViewModel, requestSplitText);

			SparklineGraphView.TagViewModel = tagViewModel;
            // Checking for existing listeners keeps a rebound, recycled holder from attaching the
            // click handler twice.
            if (!SparklineGraphView.HasOnClickListeners)
			{
				SparklineGraphView.Click += SparklineGraphViewOnClick;
			}
		}

		private void SparklineGraphViewOnClick(object sender, EventArgs eventArgs)
		{
			this.OnSparkLineClickAction(this.tagViewModel);
		}
	}
}
