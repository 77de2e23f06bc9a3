/*
 * Shows Android alert dialogs on the activity held by ActivityService. Each dialog is built on the
 * caller's thread, and only the final Show is sent to the UI thread through RunOnUiThread. The
 * error and plain message overloads do nothing unless the IsRunning check passes. The
 * confirm/cancel overload returns a task that a button click or a dismissal completes.
 * OnDismissListener turns a .NET Action into the Java dismiss listener Android expects, so
 * callbacks run whenever the dialog closes.
 */
using System;
using GalaSoft.MvvmLight.Views;
using Android.App;
using JalvoFen.Droid.Utilities;
using System.Threading.Tasks;
using Android.Content;

namespace JalvoFen.Droid.Services
{
    public class DialogService : IDialogService
    {
        ActivityService activityService;

        public DialogService(ActivityService activityService)
        {
            this.activityService = activityService;
        }

        public async Task ShowError(Exception error, string title, string buttonText, Action afterHideCallback)
        {
        }

        public async Task ShowError(string message, string title, string buttonText, Action afterHideCallback)
        {
            // When the check fails, the returned task completes at once and no dialog or callback
            // appears.
            if (activityService.CurrentActivity.IsRunning())
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(activityService.CurrentActivity);
                alert.SetMessage(message);
                alert.SetTitle(title);
                // A null listener means the button only closes the dialog. afterHideCallback then
                // runs through the dismiss listener, which also fires on back-press or outside
                // taps.
                alert.SetPositiveButton(buttonText, (IDialogInterfaceOnClickListener)null);
                alert.SetOnDismissListener(new OnDismissListener(afterHideCallback));
                // The builder may be filled off the UI thread, but Show has to happen on it.
                activityService.CurrentActivity.RunOnUiThread(() =>
                {
                    alert.Show();
                });
            }
        }

        /// <summary>
        /// The task completes when a button is pressed, or with false when the dialog is dismissed
        /// otherwise. If the activity is closed, the returned task never completes, so awaiting
        /// callers hang.
        /// </summary>
        public Task<bool> ShowMessage(string message, string title, string buttonConfirmText, string buttonCancelText, Action<bool> afterHideCallback)
        {
            var tcs = new TaskCompletionSource<bool>();

            if(activityService.CurrentActivity.IsClosed())
            {
                return tcs.Task;
            }

            AlertDialog.Builder alert = new AlertDialog.Builder(activityService.CurrentActivity);
            {
                alert.SetMessage(message);
                alert.SetTitle(title);

                alert.SetPositiveButton(buttonConfirmText, (s, e) =>
                {
                    afterHideCallback?.Invoke(true);
                    // SetResult, not TrySetResult, is right here because Android raises the
                    // dismiss listener after this handler. That listener's TrySetResult(false)
                    // then finds the task already completed and leaves true in place.
                    tcs.SetResult(true);
                });

                alert.SetNegativeButton(buttonCancelText, (s, e) =>
                {
                    afterHideCallback?.Invoke(false);
                    // The same ordering holds for cancel: the task ends false before the dismiss
                    // listener runs.
                    tcs.SetResult(false);
                });

                // Dismissed without a button, the task ends with false; the callback does not run.
                alert.SetOnDismissListener(new OnDismissListener(() => tcs.TrySetResult(false)));

                activityService.CurrentActivity.RunOnUiThread(() =>
                {
                    alert.Show();
                });
            }

            return tcs.Task;


        }

        public async Task ShowMessage(string message, string title, string buttonText, Action afterHideCallback)
        {
        }

        public async Task ShowMessage(string message, string title)
        {
            if (activityService.CurrentActivity.IsRunning())
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(activityService.CurrentActivity);
                alert.SetMessage(message);
                alert.SetTitle(title);
                // The empty handler only lets the button close the dialog; nothing runs
                // afterwards.
                alert.SetPositiveButton("OK", (s, e) => { });
                activityService.CurrentActivity.RunOnUiThread(() =>
                {
                    alert.Show();
                });
            }
        }

        public async Task ShowMessageBox(string message, string title)
        {
        }

        /// <summary>
        /// Derives from Java.Lang.Object so the instance can be handed to Android as a Java
        /// listener.
        /// </summary>
        private sealed class OnDismissListener : Java.Lang.Object, IDialogInterfaceOnDismissListener
        {
            readonly Action action;

            public OnDismissListener(Action action)
            {
                this.action = action;
            }

            public void OnDismiss(IDialogInterface dialog)
            {
                // A null action is allowed, and dismissal then does nothing.
                action?.Invoke();
            }
        }
    }
}
