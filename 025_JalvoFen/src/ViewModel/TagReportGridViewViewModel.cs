/*
 * Sets up the shared grid view model for tag reports, which the factory also uses for PARM
 * reports. It gives the alert hint its own preference key and localized message, shows the last
 * value, disables long press on columns, and then calls Initialize.
 */
using System;
using JalvoFen.Utilities;
using JalvoFen.Interfaces;

namespace JalvoFen.ViewModel
{
    public class TagReportGridViewViewModel : GridViewViewModel
    {
        public TagReportGridViewViewModel(ReportDetailsViewModel reportDetailsVM, 
                                          IAnalytics analyticsService, 
                                          ISelectionService selectionService,
                                          ILocalizationService localizationService,
                                          IAlertService alertService,
                                          IUserPreferencesService userPreferenceService) : base(reportDetailsVM, analyticsService, selectionService, localizationService, alertService, userPreferenceService)
        {
            // The base constructor has already run with this service, so the check protects only
            // the Localize call that follows.
            if (localizationService == null)
            {
                throw new ArgumentNullException("localizationService");
            }

            AlertConfigurationHintUserPreferenceKey = "HowToConfigureAlertHintForTagReportOnGridViewWasShown";
            AlertConfigurationHintMessage = localizationService.Localize("AlertConfigurationHintForTagReportInGridView");
            ShowLastValue = true;
            EnableLongPressOnColumns = false;
            // Runs after the settings above, so Initialize sees the tag values instead of
            // defaults.
            Initialize();
        }
    }
}
