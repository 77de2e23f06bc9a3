/*
 * Backs a quick view of the currently selected content: its title, timeframe label and last-update
 * time, plus per-tag actions for deleting a tag, configuring an alert and opening tag information.
 * A one-time hint about configuring alerts is shown until HintWasDisplayed records it in user
 * preferences. Alert configuration changes from the alert service are relayed to the view as a
 * property change.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Autofac;
using GalaSoft.MvvmLight.Ioc;
using JalvoFen.Interfaces;
using JalvoFen.Interfaces.TALDATRA;
using JalvoFen.IOC;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.Services;

namespace JalvoFen.ViewModel.TALDATRA
{
    public class TALDATRAQuickViewModel : SelectionDisplayViewModel
    {
        IUserPreferencesService userPreferenceService;
        IReportDataProcessor reportDataProcessor;

        public bool ShouldShowAlertConfigurationHint { get; set; }

        public string LastUpdatedTimestamp
        {
            get
            {
                // Reads a preference stored per content under "ContentLastUpdated" plus the
                // ContentId, resolving the preferences service from the container on each read.
                return IOCManager.Container.Resolve<IUserPreferencesService>().RetrieveStringUserPreference("ContentLastUpdated" + this.TALDATRADataService.CurrentContentDetails.ContentId);
            }
        }

        public string ContentTitle => this.TALDATRADataService.CurrentContentDetails.Title;

        public string ContentAdditionalInfo
        {
            get
            {
                // Empty when there is no content or its timeframe is NotSet, so the helper's
                // NotSet mapping is never reached from here.
                if (TALDATRADataService.CurrentContentDetails != null && TALDATRADataService.CurrentContentDetails.TimeFrame != TimeframeType.NotSet)
                {
                    return TALDATRAViewModelHelper.LocalizeContentTimeFrame(TALDATRADataService.CurrentContentDetails.TimeFrame);
                }

                return string.Empty;
            }
        }

        public bool IsAnalogContent => this.TALDATRADataService.CurrentContentDetails.IsAnalogContent;

        /// <summary>
        /// Uses the EditAlert key when the tag already has an alert setting, and AddAlert
        /// otherwise, including for a null tag.
        /// </summary>
        public string ChooseAddAlertButtonText(BaseTagViewModel tag) => (tag != null && tag.HasAlertSettingConfigured) ? this.LocalizationService.Localize("EditAlert") : this.LocalizationService.Localize("AddAlert");


        public TALDATRAQuickViewModel(ILocalizationService localizationService, IAlertService alertService, IAnalytics analyticsService, IWWOSelectionService selectionService, TALDATRADataService taldatraDataService,
                                 IReportDataProcessor reportdataProcessor)
            : base(localizationService, alertService, analyticsService, selectionService, taldatraDataService)
        {
            this.reportDataProcessor = reportdataProcessor;
            this.userPreferenceService = IOCManager.Container.Resolve<IUserPreferencesService>();
            // Lets the view refresh when an alert setting is configured or deleted through the
            // alert service.
            this.AlertService.AlertSettingConfiguredOrDeleted += this.AlertService_AlertInstanceConfiguredOrDeleted;
            // The hint shows when the preference was never saved or is false.
            if (!userPreferenceService.DoesKeyExist("HowToConfigureAlertHintForTagReportOnQuickViewWasShown") || !userPreferenceService.RetrieveBoolUserPreference("HowToConfigureAlertHintForTagReportOnQuickViewWasShown"))
            {
                this.ShouldShowAlertConfigurationHint = true;
            }
            else
            {
                // Runs only when the preference says the hint was already shown.
                this.ShouldShowAlertConfigurationHint = false;
            }
        }

        /// <summary>
        /// Raises a change under the name AlertConfigUpdated so the view can refresh its alert
        /// button texts.
        /// </summary>
        private void AlertService_AlertInstanceConfiguredOrDeleted(object sender, EventArgs e) => this.RaisePropertyChangedEvent("AlertConfigUpdated");

        public void HintWasDisplayed()
        {
            this.ShouldShowAlertConfigurationHint = false;
            // Persisting the flag stops the constructor from showing the hint again for later
            // instances.
            this.userPreferenceService.SaveUserPreference("HowToConfigureAlertHintForTagReportOnQuickViewWasShown", true);
        }
        
        public async Task OnDeleteTagAction(int index)
        {
            // index is a position in CurrentContentDetails.Tags, and the tag view models are
            // rebuilt from that list afterwards; the method awaits nothing, so it runs
            // synchronously.
            this.TALDATRADataService.CurrentContentDetails.Tags.RemoveAt(index);
            this.UpdateTagViewModels();
        }

        public async Task OpenAlertConfigurationScreen(BaseTagViewModel tagViewModel)
        {
            // A tag view model that is not TALDATRATagViewModel causes a NullReferenceException
            // here.
            var tag = (tagViewModel as TALDATRATagViewModel).TagModel;
            
            // Hands the tag model and the current content id to the base overload.
            await this.OpenAlertConfigurationScreen(tag, this.TALDATRADataService.CurrentContentDetails.ContentId);
        }

        public async Task OpenTagInformationScreen(BaseTagViewModel tagViewModel)
        {
            var navigationFailure = false;
            try
            {
                // The "information" entry repeats the tag name, the same value as "tagName".
                IDictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add("reportId", tagViewModel.ReportId);
                parameters.Add("tagName", tagViewModel.Name);
                parameters.Add("title", tagViewModel.DisplayName);
                parameters.Add("information", tagViewModel.Name);
                var navigationService = IOCManager.Container.Resolve<GalaSoft.MvvmLight.Views.INavigationService>();
                navigationService.NavigateTo("Information", parameters);
            }
            catch (Exception ex)
            {
                IOCManager.Container.Resolve<IAnalytics>().TrackException(ex, "ReportDetailsViewModel.OpenTagInformationScreen: ");
                navigationFailure = true;
            }

            // The error message is awaited outside the catch block, after the failure has been
            // logged.
            if (navigationFailure)
            {
                await DisplayErrorMessage(LocalizationService.Localize("UnexpectedErrorMessage"));
            }
        }        
    }
}
