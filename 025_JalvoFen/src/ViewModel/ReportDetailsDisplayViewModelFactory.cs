/*
 * Creates the view models that display a report's details. The quick view is resolved entirely
 * from the Autofac container, with the caller's details and selection objects passed as named
 * constructor arguments. The grid view's concrete class depends on the report type and is built
 * with `new`, and its remaining services are taken from the same container. TABLE reports get the
 * table grid, and TAG and PARM reports share the tag grid.
 */
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using Autofac;

namespace JalvoFen.ViewModel
{
    public static class ReportDetailsDisplayViewModelFactory
    {
        public static QuickViewViewModel CreateQuickViewViewModel(IReportDetailsViewModel reportDetailsViewModel, ISelectionService selectionService)
        {
            // The parameter names must match the constructor parameter names of
            // QuickViewViewModel, because Autofac matches a NamedParameter by name. Renaming
            // either side makes resolution fail at runtime, not at compile time.
            return IOCManager.Container.Resolve<QuickViewViewModel>(new NamedParameter("reportDetailsViewModel", reportDetailsViewModel),
                                                                    new NamedParameter("selectionService", selectionService));
        }


        public static GridViewViewModel CreateGridViewViewModel(ReportType rptType, IReportDetailsViewModel reportDetailsViewModel, ISelectionService selectionService)
        {
            GridViewViewModel retVal = null;
            // The `as` cast gives null when the argument is some other IReportDetailsViewModel
            // implementation. That null is then handed to whichever grid constructor is chosen
            // below.
            ReportDetailsViewModel reportVM = reportDetailsViewModel as ReportDetailsViewModel;

            // A report type other than TABLE, TAG or PARM matches no case, so retVal stays null
            // and the caller receives null.
            switch (rptType)
            {
                case ReportType.TABLE:
                    retVal =  new TableReportGridViewViewModel(reportVM, 
                                                               IOCManager.Container.Resolve<IAnalytics>(),
                                                               selectionService,
                                                               IOCManager.Container.Resolve<ILocalizationService>(),
                                                               IOCManager.Container.Resolve<IAlertService>(),
                                                               IOCManager.Container.Resolve<IUserPreferencesService>());
                    break;

                // TAG and PARM fall through to the same branch, so both kinds of report get an
                // identical tag grid.
                case ReportType.TAG:
                case ReportType.PARM:
                    retVal = new TagReportGridViewViewModel(reportVM, 
                                                            IOCManager.Container.Resolve<IAnalytics>(),
                                                            selectionService,
                                                            IOCManager.Container.Resolve<ILocalizationService>(),
                                                            IOCManager.Container.Resolve<IAlertService>(),
                                                            IOCManager.Container.Resolve<IUserPreferencesService>());
                    break;
            }

           return retVal;
        }
    }
}
