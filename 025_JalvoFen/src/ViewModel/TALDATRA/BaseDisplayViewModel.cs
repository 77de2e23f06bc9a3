/*
 * Opens the alert configuration screen for a tag. OpenAlertConfigurationScreen maps the tag type
 * to an alert type and looks up an existing alert setting by content id, Fqn and that type. It
 * passes the setting's operator, thresholds and back-to-normal flag, plus on/off messages and
 * serialized zones, to navigation in a dictionary. Without a setting, those values stay empty and
 * IsAlertConfigured is false. Navigation failures are tracked and then reported in a localized
 * error dialog.
 */
namespace JalvoFen.ViewModel.TALDATRA
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Autofac;
    using GalaSoft.MvvmLight.Views;
    using Interfaces;
    using IOC;
    using Model;
    using Newtonsoft.Json;
    using ServerSchema;

    public class BaseDisplayViewModel : BaseViewModel
    {
        private ILocalizationService localizationService;
        private IAlertService alertService;

        public BaseDisplayViewModel(ILocalizationService localizationService, IAlertService alertService)
        {
            this.localizationService = localizationService;
            this.alertService = alertService;
        }

        public async Task OpenAlertConfigurationScreen(TALDATRATag tag, string contentId)
        {
            bool navigationError = false;
            // Tags other than String and Discrete keep the plain TAG alert type.
            AlertType typeOfAlert = AlertType.TAG;
            string messageOn = null;
            string messageOff = null;

            if (tag.TagType == TagType.String)
            {
                typeOfAlert = AlertType.STRINGTAG;
            }
            else if (tag.TagType == TagType.Discrete)
            {
                typeOfAlert = AlertType.DISCRETETAG;
                // Assumes every discrete tag is a TALDATRAStringTag; otherwise the cast yields null and
                // this throws before the try block, so the error dialog is not shown.
                messageOn = (tag as TALDATRAStringTag).MessageOn;
                messageOff = (tag as TALDATRAStringTag).MessageOff;
            }

            string alertOperator = string.Empty;
            string alertThreshold = string.Empty;
            string alertThreshold2 = string.Empty;
            bool isNotifyWhenBackToNormal = false;

            // The alert type is part of the lookup, so it has to be settled before this call; a
            // discrete tag's setting is not found under TAG.
            AlertSetting alertForThisTag = this.alertService.FindAlertSetting(contentId, tag.Fqn, typeOfAlert);
            bool isAlertConfigured = alertForThisTag != null;
            if (alertForThisTag != null)
            {
                alertOperator = alertForThisTag.Operator;
                alertThreshold = alertForThisTag.Value;
                alertThreshold2 = alertForThisTag.Value2;
                isNotifyWhenBackToNormal = alertForThisTag.NotifyWhenBackToNormal;
            }

            try
            {
                // Zones holds the analog tag's zones as JSON; for a non-analog tag the cast gives
                // null, which serializes to the text null.
                var alertInfo = new Dictionary<string, object>
                {
                    { "reportId", contentId },
                    { "alertName", tag.Fqn },
                    { "formattedAlertName", tag.DisplayName },
                    { "typeOfAlert", typeOfAlert },
                    { "threshold", alertThreshold },
                    { "threshold2", alertThreshold2 },
                    { "operator", alertOperator },
                    { "IsAlertConfigured", isAlertConfigured },
                    { "MessageOn", messageOn },
                    { "MessageOff", messageOff },
                    { "Zones", JsonConvert.SerializeObject((tag as TALDATRAAnalogTag)?.Zones) },
                    { "NotifyWhenBackToNormal", isNotifyWhenBackToNormal }
                };

                IOCManager.Container.Resolve<INavigationService>().NavigateTo("AlertConfiguration", alertInfo);
            }
            catch (Exception e)
            {
                IOCManager.Container.Resolve<IAnalytics>().TrackException(e, "ReportDetailsViewModel.OpenAlertConfigurationScreen");
                navigationError = true;
            }

            // The flag lets the error dialog be awaited after the try/catch instead of inside the
            // handler.
            if (navigationError)
            {
                await this.DisplayErrorMessage(this.localizationService.Localize("UnexpectedErrorMessage"));
            }
        }

        /// <summary>
        /// Resolves the dialog service on each call and shows the message under the localized
        /// application name with a localized OK button.
        /// </summary>
        private async Task DisplayErrorMessage(string errorMessage)
        {
            await IOCManager.Container.Resolve<IDialogService>().ShowError(errorMessage, this.localizationService.Localize("ApplicationName"), this.localizationService.Localize("ButtonTextOk"), null);
        }
    }
}
