/*
 * Sets up the shared grid view model for table reports. It gives the alert-configuration hint its
 * own preference key and localized message, hides the last value, enables long press on columns,
 * and only then calls Initialize.
 */
using System;
using JalvoFen.Utilities;
using JalvoFen.Interfaces;

namespace JalvoFen.ViewModel
{
    public class TableReportGridViewViewModel : GridViewViewModel
    {
        public TableReportGridViewViewModel(ReportDetailsViewModel reportDetailsVM,
                                            IAnalytics analyticsService,
                                            ISelectionService selectionService,
                                            ILocalizationService localizationService,
                                            IAlertService alertService,
                                            IUserPreferencesService userPreferenceService) : base(reportDetailsVM, analyticsService, selectionService, localizationService, alertService, userPreferenceService)
        {
            // The base constructor has already received localizationService by this point, so this
            // check guards only the Localize call below.
            if (localizationService == null)
            {
                throw new ArgumentNullException("localizationService");
            }

            AlertConfigurationHintUserPreferenceKey = "HowToConfigureAlertHintForTableReportOnGridViewWasShown";
            AlertConfigurationHintMessage = localizationService.Localize("AlertConfigurationHintForTableReportInGridView");
            ShowLastValue = false;
            EnableLongPressOnColumns = true;
            // Called after the four assignments, so anything Initialize reads from them holds the
            // table values.
            Initialize();
        }
    }
}
