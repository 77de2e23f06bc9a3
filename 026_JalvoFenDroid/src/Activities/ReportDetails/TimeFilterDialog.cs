/*
 * Shows a list of time ranges in a dialog and passes the chosen TimeframeType to the callback
 * given in the constructor. It runs the dismiss callback whenever the dialog closes. Only the
 * three-argument constructor sets the localization service and the two callbacks that
 * OnCreateDialog, the selection handler and OnDismiss use.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Widget;
using Android.OS;
using JalvoFen.Interfaces;

namespace JalvoFen.Droid.Activities.ReportDetails
{
    public class TimeFilterDialog : DialogFragment
	{
        private readonly ILocalizationService localizationService;
        private readonly Action<TimeframeType> applyTimeFilterAction;
        private readonly Action onDismiss;

        public TimeFilterDialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public TimeFilterDialog() { }

		public TimeFilterDialog(ILocalizationService localizationService, Action<TimeframeType> applyTimeFilterAction, Action onDismiss)
		{
			this.localizationService = localizationService;
			this.applyTimeFilterAction = applyTimeFilterAction;
			this.onDismiss = onDismiss;
		}

		public override void OnDismiss(IDialogInterface dialog)
		{
			// The base dismissal runs before the callback, so the dialog is already closing when
			// the caller is told.
			base.OnDismiss(dialog);

			this.onDismiss();
		}

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
			// The order of these items is the index order that the selection handler maps back to
			// TimeframeType, so both lists must be changed together.
			builder.SetTitle(localizationService.Localize("PickTimeRange"))
			       	 .SetItems(new string[] {
											localizationService.Localize("LastHour"),
										   	localizationService.Localize("Today"),
										   	localizationService.Localize("Yesterday"),
										   	localizationService.Localize("Last3Days"),
										   	localizationService.Localize("Last7Days"),
										   	localizationService.Localize("LastWeek"),
										   	localizationService.Localize("ThisWeek"),
        									localizationService.Localize("Last30Days"),
										   	localizationService.Localize("LastMonth"),
										   	localizationService.Localize("ThisMonth"),
										   	localizationService.Localize("DefaultTimeframe")
            },
               		(s, arg) => DialogSelectionHandler(s, arg));
			return builder.Create();
		}

		private void DialogSelectionHandler(object sender, DialogClickEventArgs dialogClickEventArgs)
		{
			// Which is the tapped item's position. Position 10, the default-timeframe entry, maps
			// to NotSet, and any other unlisted value calls nothing.
			switch (dialogClickEventArgs.Which)
			{
				case 0:
					this.applyTimeFilterAction(TimeframeType.LastHour);
					break;
				case 1:
					this.applyTimeFilterAction(TimeframeType.Today);
					break;
				case 2:
					this.applyTimeFilterAction(TimeframeType.Yesterday);
					break;
				case 3:
					this.applyTimeFilterAction(TimeframeType.Last3Days);
					break;
				case 4:
					this.applyTimeFilterAction(TimeframeType.Last7Days);
					break;
				case 5:
					this.applyTimeFilterAction(TimeframeType.LastWeek);
					break;
				case 6:
					this.applyTimeFilterAction(TimeframeType.ThisWeek);
					break;
				case 7:
					this.applyTimeFilterAction(TimeframeType.Last30Days);
					break;
				case 8:
					this.applyTimeFilterAction(TimeframeType.LastMonth);
					break;
				case 9:
					this.applyTimeFilterAction(TimeframeType.ThisMonth);
					break;
				case 10:
					this.applyTimeFilterAction(TimeframeType.NotSet);
					break;
			}
		}
	}
}
