/*
 * Adds the percent-in-state line to a tag row by formatting the state model's PercentageInState
 * into the localized "InState" text. For any other model the argument is null and formats as
 * empty.
 */
using Android.App;
using JalvoFen.Droid.UserControls;
using JalvoFen.Interfaces;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities.ReportDetails
{
	public class TALDATRAQuickViewStateItemViewHolder : TALDATRAQuickViewBaseItemViewHolder
	{
		public Android.Widget.TextView PercentInStateTextView { get; set; }

		public ILocalizationService LocalizationService { get; set; }

		public override void UpdateAssociatedTag(BaseTagViewModel tagViewModel, EllipsizingTextView.RequestSplitTextDelegate requestSplitText)
		{
			base.UpdateAssociatedTag(tagViewModel, requestSplitText);

			var percentInState =  (tagViewModel as TALDATRAStateTagViewModel)?.PercentageInState;

            PercentInStateTextView.Text = string.Format(LocalizationService.Localize("InState"), percentInState);
		}
	}
}
