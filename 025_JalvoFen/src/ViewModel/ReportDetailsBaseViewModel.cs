/*
 * Holds the report metadata view model built from the currently selected report, along with the
 * analytics and selected-report services for subclasses. UpdateCurrentlySelectedReport writes new
 * report info into the shared selected report and raises ReportMetadata; null report info is only
 * logged.
 */
using Autofac;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;
using JalvoFen.Services;

namespace JalvoFen.ViewModel
{
    public class ReportDetailsBaseViewModel : BaseViewModel
    {
        private ReportViewModel reportViewModel;

        public ReportDetailsBaseViewModel(ICurrentlySelectedService currentlySelectedService, IDateFormatterService formatterService, IAnalytics analyticsService, ILocalizationService localizationService)
        {
            this.CurrentlySelectedService = currentlySelectedService;
            this.AnalyticsService = analyticsService;
            this.reportViewModel = new ReportViewModel(this.CurrentlySelectedService.Report, formatterService, this.AnalyticsService, localizationService);
        }

        public ReportViewModel ReportMetadata
        {
            get
            {
                return this.reportViewModel;
            }

            // Assigning through this setter raises no notification; only
            // UpdateCurrentlySelectedReport raises ReportMetadata.
            protected set
            {
                this.reportViewModel = value;
            }
        }

        protected IAnalytics AnalyticsService { get; private set; }

        protected ICurrentlySelectedService CurrentlySelectedService { get; private set; }

        protected void UpdateCurrentlySelectedReport(ReportInfo reportInfo)
        {
            if (reportInfo != null)
            {
                // The shared Report object is updated in place rather than replaced, and the
                // notification then prompts listeners to read the metadata again.
                this.CurrentlySelectedService.Report.UpdateData(reportInfo);
                this.RaisePropertyChangedEvent("ReportMetadata");
            }
            else
            {
                AnalyticsService.TrackException("ReportDetailsBaseViewModel.UpdateCurrentlySelectedeReport: Unexpected application behavior, the ReportInfo was null.");
            }
        }
    }
}
