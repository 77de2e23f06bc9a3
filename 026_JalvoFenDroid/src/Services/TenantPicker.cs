/*
 * This is the Android side of the tenant choice. It shows a non-cancelable, localized loading
 * dialog and a list of tenant names, all built on the activity that the container's
 * ActivityService reports as current. ShowPicker returns the index the user taps by completing a
 * TaskCompletionSource from the list's click handler, so the awaiting caller resumes only after a
 * choice is made.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Autofac;
using Android.App;
using Android.Content;
using Android.Widget;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Services;
using JalvoFen.Utilities;
using JalvoFen.Droid.Utilities;

namespace JalvoFen.Droid.Services
{
	public class TenantPicker : BaseTenantPicker
	{
		private ProgressDialog progressDialog;
		private ILocalizationService localizationService;

		public TenantPicker(IJalvoFenService jalvoFenService,
							IUserPreferencesService userPreferencesService,
							IDialogService dialogService,
							ILocalizationService localizationService,
			                IAnalytics analyticsService)
			: base(jalvoFenService, userPreferencesService, dialogService, localizationService, analyticsService)
		{
			this.localizationService = localizationService;
		}

		protected override void ShowProgressDialog()
		{
			var activityService = IOCManager.Container.Resolve<ActivityService>();
			activityService.CurrentActivity.RunOnUiThread(() =>
			{
				// When the current activity is already closed, no dialog is created and
				// progressDialog keeps its previous value.
				if (activityService.CurrentActivity.IsClosed())
				{
					return;
				}

				progressDialog = new ProgressDialog(activityService.CurrentActivity);
				progressDialog.SetMessage(this.localizationService.Localize("Loading"));
				progressDialog.SetCancelable(false);
				progressDialog.Show();
			});
		}

		protected override void HideProgressDialog()
		{
			if (progressDialog != null)
			{
				var activityService = IOCManager.Container.Resolve<ActivityService>();
				// Only a dialog already created by ShowProgressDialog can be hidden, and the same
				// instance stays in the field until the next show replaces it.
				activityService.CurrentActivity.RunOnUiThread(() => progressDialog.Hide());
			}
		}

		protected override async Task<int> ShowPicker(List<string> tenantNames)
		{
			var tcs = new TaskCompletionSource<int>();

			var activityService = IOCManager.Container.Resolve<ActivityService>();

			var builderSingle = new AlertDialog.Builder(activityService.CurrentActivity);
			builderSingle.SetTitle(this.localizationService.Localize("UseThisTenant"));
			// The dialog is not cancelable, so tapping a list item is the only way the returned
			// task completes.
			builderSingle.SetCancelable(false);

			var titleText = new TextView(activityService.CurrentActivity);
			titleText.Text = this.localizationService.Localize("UseThisTenant");
			titleText.SetPadding(10, 10, 10, 10);
			titleText.Gravity = Android.Views.GravityFlags.Center;
			titleText.SetTextColor(Android.Graphics.Color.Black);
			titleText.TextSize = 25;
			builderSingle.SetCustomTitle(titleText);

			var arrayAdapter = new ArrayAdapter<string>(activityService.CurrentActivity, Android.Resource.Layout.SelectDialogItem);
			arrayAdapter.AddAll(tenantNames);

			builderSingle.SetAdapter(arrayAdapter, (sender, args) =>
			{
				// args.Which is the zero-based position tapped; with names A, B and C, tapping C
				// returns 2.
				tcs.SetResult(args.Which);
			});

			// The builder is prepared on the calling thread, but showing it is posted to the UI
			// thread.
			activityService.CurrentActivity.RunOnUiThread(() => builderSingle.Show());

			return await tcs.Task;
		}
	}
}
