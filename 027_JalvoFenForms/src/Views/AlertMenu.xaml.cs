/*
 * Shows a popup menu for a multi-tag alert with delete, save, activate and suspend actions, each
 * of which closes the popup and then acts on the view model passed to the constructor. That view
 * model is also the binding context, and a localization service from the container supplies every
 * confirmation text. Delete, activate and suspend first ask the user to confirm, while save runs
 * at once.
 */
using Rg.Plugins.Popup.Pages;
using System;
using Autofac;
using Xamarin.Forms;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.ViewModel;

namespace JalvoFen.Forms.Views
{
    /// <summary>
    /// The alert menu pop up view.
    /// </summary>
    public partial class AlertMenu : PopupPage
    {
        /// <summary>
        /// Shared by the bindings and every click handler, so all actions work on the same alert.
        /// </summary>
        private AddMultiTagAlertViewModel addMultiTagAlertViewModel;
        private ILocalizationService localizationService;

        public AlertMenu(AddMultiTagAlertViewModel addMultiTagAlertViewModel)
        {
            this.addMultiTagAlertViewModel = addMultiTagAlertViewModel;
            InitializeComponent();
            BindingContext = this.addMultiTagAlertViewModel;
            // Resolved from the application container rather than passed in; it must be set before
            // any handler shows a confirmation.
            localizationService = IOCManager.Container.Resolve<ILocalizationService>();
        }

        /// <summary>
        /// Handle the Delete clicked event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event Arguments.</param>
        void Delete_Clicked(object sender, System.EventArgs e)
        {
            // Closes this popup with animation before the confirmation appears.
            Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(true);
            
            // Queues the confirmation on the main thread so it runs after this handler returns.
            Device.BeginInvokeOnMainThread(async () =>
            {
                // The title joins the localized delete text with the alert's name; DisplayAlert
                // yields true only when the accept button, the third argument, is tapped.
                var result = await DisplayAlert(localizationService.Localize("AlertConfirmDelete") + ": " + addMultiTagAlertViewModel.MultiTagAlert.Name, localizationService.Localize("ConfirmationMessageMultiTagsAlertDelete"), localizationService.Localize("AlertDeleteButton"), localizationService.Localize("AlertCancelButton")).ConfigureAwait(true);

                // ConfigureAwait(true) resumes on the UI context, so the command runs there;
                // cancelling does nothing.
                if (result)
                    addMultiTagAlertViewModel.DeleteMultiTagsAlertCommand.Execute(null);
            });

        }

        /// <summary>
        /// Handle the Save clicked event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event Arguments.</param>
        void Save_Clicked(object sender, System.EventArgs e)
        {
            Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(true);
            // Saving has no confirmation step and runs right after the close request.
            addMultiTagAlertViewModel.SaveMultiTagsCommand.Execute(null);
        }

        /// <summary>
        /// Handle the Activate clicked event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event Arguments.</param>
        void Activate_Clicked(object sender, System.EventArgs e)
        {
            Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(true);
            Device.BeginInvokeOnMainThread(async () =>
            {
                // Same confirm-then-act pattern as delete, but with a fixed localized title.
                var result = await DisplayAlert(localizationService.Localize("ActivateAlertConfirmationTitle"), localizationService.Localize("ActivateAlertConfirmationMessage"), localizationService.Localize("AlertActivateButton"), localizationService.Localize("AlertCancelButton")).ConfigureAwait(true);

                if (result)
                    addMultiTagAlertViewModel.ActivateAlert();
            });
            
        }

        /// <summary>
        /// Handle the Suspended clicked event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event Arguments.</param>
        void Suspended_Clicked(object sender, System.EventArgs e)
        {
            Rg.Plugins.Popup.Services.PopupNavigation.PopAsync(true);
            Device.BeginInvokeOnMainThread(async () =>
            {
                var result = await DisplayAlert(localizationService.Localize("SuspendAlertConfirmationTitle"), localizationService.Localize("SuspendAlertConfirmationMessage"), localizationService.Localize("AlertSuspendButton"), localizationService.Localize("AlertCancelButton")).ConfigureAwait(true);

                // Only a confirmed choice suspends the alert.
                if (result)
                    addMultiTagAlertViewModel.SuspendedAlert();
            });
            
        }
    }
}
