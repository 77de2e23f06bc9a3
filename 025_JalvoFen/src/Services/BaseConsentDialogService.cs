/*
 * Turns a consent screen into an awaitable yes/no answer. ShowConsentDialog creates a
 * TaskCompletionSource, stores the token, asks the subclass to show its screen, and then awaits.
 * AnswerConsent records an analytics event and completes that source with the user's choice. A
 * call made while a dialog is pending awaits the same task and does not reopen the screen.
 */
using System.Threading.Tasks;
using JalvoFen.Interfaces;
using Autofac;
using JalvoFen.IOC;

namespace JalvoFen.Services
{
    public abstract class BaseConsentDialogService : IConsentDialogService
    {
        private TaskCompletionSource<bool> showConsentDialogTask;

        public string Token
        {
            get;
            private set;
        }

        protected abstract void ShowConsentScreen();

        public async Task<bool> ShowConsentDialog(string token)
        {
            // A fresh dialog starts only when none exists or the previous one has finished; a
            // repeat call keeps the first token.
            if(this.showConsentDialogTask == null || this.showConsentDialogTask.Task.IsCompleted || this.showConsentDialogTask.Task.IsCanceled || this.showConsentDialogTask.Task.IsFaulted)
            {
                this.showConsentDialogTask = new TaskCompletionSource<bool>();
                this.Token = token;
                this.ShowConsentScreen();
            }
            
            return await this.showConsentDialogTask.Task;
        }

        public virtual void AnswerConsent(bool isAccepted)
        {
            var analyticsService = IOCManager.Container.Resolve<IAnalytics>();
            if (isAccepted)
                analyticsService.TrackEvent("AcceptTermsOfAgreement");
            else
                analyticsService.TrackEvent("DenyTermsOfAgreement");

            // Throws if no dialog was ever started (the field is null) or if this dialog was
            // already answered.
            this.showConsentDialogTask.SetResult(isAccepted);
        }
    }
}
