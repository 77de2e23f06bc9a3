/*
 * Backs a tag information screen. It keeps an information text that is run through the report data
 * processor whenever it is set, and it opens links in an external application. Failures in either
 * step are sent to analytics, not thrown, and a failed link open also shows a localized error
 * dialog. Construction records a screen view, so an analytics service is required.
 */
using GalaSoft.MvvmLight.Views;
using JalvoFen.Interfaces;
using System;
using System.Threading.Tasks;

namespace JalvoFen.ViewModel
{
  public class InformationViewModel : BaseViewModel
  {
    private ILogOnService logOnService;
    private IJalvoFenService jalvoFenService;
    private IAnalytics analyticService;
    private IReportDataProcessor reportDataProcessor;
    private ICurrentlySelectedService currentlySelectedService;
    private IDataAccessService dataAccessService;
    private INavigationService navigationService;
    private IExternalApplicationLauncher externalApplicationLauncher;
    private IDialogService dialogService;
    private ILocalizationService localizationService;
    private string information;

    /// <summary>
    /// All services are stored before the null check on analyticService, which throws
    /// ArgumentNullException when it fails; no other argument is checked.
    /// </summary>
    public InformationViewModel(ILogOnService logOnService,
                                IJalvoFenService jalvoFenService,
                                IAnalytics analyticService,
                                IReportDataProcessor reportDataProcessor,
                                ICurrentlySelectedService currentlySelectedService,
                                IDataAccessService dataAccessService,
                                INavigationService navigationService,
                                IExternalApplicationLauncher externalApplicationLauncher,
                                IDialogService dialogService,
                                ILocalizationService localizationService)
    {
      this.logOnService = logOnService;
      this.jalvoFenService = jalvoFenService;
      this.analyticService = analyticService;
      this.reportDataProcessor = reportDataProcessor;
      this.currentlySelectedService = currentlySelectedService;
      this.dataAccessService = dataAccessService;
      this.navigationService = navigationService;
      this.externalApplicationLauncher = externalApplicationLauncher;
      this.dialogService = dialogService;
      this.localizationService = localizationService;

      if (analyticService == null)
      {
        throw new ArgumentNullException("analyticService");
      }

      this.analyticService.TrackScreen("Tag_Information");
    }

    /// <summary>
    /// Gets or sets the information.
    /// </summary>
    /// <value>The information.</value>
    public string Information
    {
      get
      {
        return information;
      }
      // A null value is ignored, so the text stays as it was and no change is raised. The raw
      // value is stored first; if processing throws, the unprocessed text stays in place and the
      // change is still announced.
      set
      {
        if (value != null)
        {
          information = value;

          try
          {
            information = reportDataProcessor.ProcessInformation(information);
          }
          catch (Exception ex)
          {
            analyticService.TrackException(ex, "Unexpected exception occurred while processing iButton information");
          }

          RaisePropertyChangedEvent("Information");
        }
      }
    }

    /// <summary>
    /// The event is tracked before the launch is tried, so it is counted even when opening fails.
    /// Any exception is logged and only flagged here, and the error dialog is awaited after the
    /// try/catch has finished.
    /// </summary>
    public async Task OpenLink(string link)
    {
      var errorOccurred = false;
      try
      {
        analyticService.TrackEvent("OpeniButtonURL");
        externalApplicationLauncher.OpenUrl(link);
      }
      catch (Exception ex)
      {
        errorOccurred = true;
        analyticService.TrackException(ex, "InformationViewModel.OpenLink : Error occurred while opening a link.");
      }

      if (errorOccurred)
      {
        await DisplayErrorMessage(localizationService.Localize("UnexpectedErrorMessage"));
      }
    }

    /// <summary>
    /// Shows the message with the localized application name as the title and an OK button, and
    /// passes no callback for when the dialog closes.
    /// </summary>
    private async Task DisplayErrorMessage(string message)
    {
      await dialogService.ShowError(message,
                                    localizationService.Localize("ApplicationName"),
                                    localizationService.Localize("ButtonTextOk"),
                                    null);
    }
  }
}
