using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Interfaces;

namespace JalvoFen.ViewModel
{
    /// <summary>
    /// View model for the consent information view.
    /// </summary>
    public class ConsentViewModel : BaseViewModel
    {
        // Localization service.
        private ILocalizationService localizationService;

        // Analytics service.
        private IAnalytics analyticsService;

        // Data service.
        private IDataAccessService dataAccessService;

        // Internet service.
        private IInternetConnectivityService internetConnectivityService;

        // Dialog service.
        private IDialogService dialogService;

        // Consent dialog service,
        private IConsentDialogService consentDialogService;

        // Indicates whether a request to the API is in progress.
        private bool isRequesting;

        // The content shown in the WebView.
        private string webViewContent;

        // The title shown above the view.
        private string titleText;

        // Whether the consent is required or not.
        private bool consentActionsVisible;

        // Whether the close button should be visible.
        private bool closeActionVisible;

        // Whether the "scroll for more" button should be visible.
        private bool scrollHintVisible;

        /// <summary>
        /// Whether a request is being sent to the API or not.
        /// </summary>
        public bool IsRequesting
        {
            get
            {
                return isRequesting;
            }

            set
            {
                isRequesting = value;
                RaisePropertyChangedEvent("IsRequesting");
            }
        }

        /// <summary>
        /// Whether the user is in the consent refusal screen or not.
        /// </summary>
        public bool IsConsentRefusalScreen { get; set; }

        /// <summary>
        /// Whether the consent sign/refuse actions should be visible.
        /// </summary>
        public bool ConsentActionsVisible
        {
            get
            {
                return consentActionsVisible;
            }

            set
            {
                consentActionsVisible = value;
                RaisePropertyChangedEvent("ConsentActionsVisible");
            }
        }

        /// <summary>
        /// Whether the close button should be visible.
        /// </summary>
        public bool CloseActionVisible
        {    
            get
            {
                return closeActionVisible;
            }

            set
            {
                closeActionVisible = value;
                RaisePropertyChangedEvent("CloseActionVisible");
            }
        }

        /// <summary>
        /// Whether to show the "scroll to reveal more text" button, which disappears
        /// when the user has scrolled down to the screen's end.
        /// </summary>
        public bool ScrollHintVisible
        {
            get
            {
                return scrollHintVisible;
            }

            set
            {
                scrollHintVisible = value;
                RaisePropertyChangedEvent("ScrollHintVisible");
            }
        }
     
        /// <summary>
        /// The content for the web view (the T&C to show).
        /// </summary>
        public string WebViewContent
        {
            get
            {
                return webViewContent;
            }

            set
            {
                webViewContent = value;
                RaisePropertyChangedEvent("WebViewContent");
            }
        }

        /// <summary>
        /// The content for the web view wrapper. Used to display the consent refused message.
        /// </summary>
        public string WebViewWrapper { get; set; }

        /// <summary>
        /// The content for the web view wrapper. Used to style the consent info text.
        /// </summary>
        public string WebViewStyles { get; set; }

        /// <summary>
        /// The title for the consent dialog.
        /// </summary>
        public string TitleText
        {
            get
            {
                return titleText;
            }

            set
            {
                titleText = value;
                RaisePropertyChangedEvent("TitleText");
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ConsentViewModel(ILocalizationService localizationService, IAnalytics analyticsService, IDataAccessService dataAccessService, 
                                IInternetConnectivityService internetConnectivityService, IDialogService dialogService,
                                IConsentDialogService consentDialogService)
        {
            this.localizationService = localizationService;
            this.analyticsService = analyticsService;
            this.dataAccessService = dataAccessService;
            this.internetConnectivityService = internetConnectivityService;
            this.dialogService = dialogService;
            this.consentDialogService = consentDialogService;
        }

        /// <summary>
        /// Initializes the view model.
        /// </summary>
        public void Init()
        {
            ConsentActionsVisible = false;
            ScrollHintVisible = false;
        }

        /// <summary>
        /// Retrieves the terms and conditions from the API.
        /// </summary>
        public void LoadConsentInformationAsync()
        {
            // The work runs on a thread-pool thread, so WebViewContent and IsRequesting change off
            // the UI thread and callers get no task to await or observe for errors.
            Task.Run(async () =>
            {
                // Get the content from the API (make sure the user's connected)
                string html = await RetrieveConsentText();
                // A null result means either no connection, after its dialog has already been
                // shown, or a failed fetch, so the user may see the connectivity dialog followed
                // by the unexpected error dialog.
                if (html == null)
                {
                    // Closing the error dialog answers consent as refused, the same path LogOut
                    // takes.
                    await ShowUnexpectedErrorDialog(() => consentDialogService.AnswerConsent(false));
                    return;
                }

                // Insert the custom styles on the head before the closing head tag
                // (insting before the styles is important in case those are overriden in the HTML source)
                int headEndIndex = html.IndexOf("</head>");
                // Styles are only injected when the document has a lowercase closing head tag;
                // otherwise the HTML is shown unstyled.
                if (WebViewStyles != null && headEndIndex >= 0)
                {
                    // Inserting at the index of the closing head tag places the style block after
                    // any styles already in the head, e.g. "<head><style>a</style></head>" becomes
                    // "<head><style>a</style><style>X</style></head>".
                    html = html.Insert(headEndIndex, string.Format("<style>{0}</style>", WebViewStyles));
                }

                // And bind it to the UI
                WebViewContent = html;
            });
        }

        /// <summary>
        /// Accepts the G.D.P.R. consent.
        /// </summary>
        public async Task Accept()
        {
            // A second tap while a request is running is ignored, so accept or deny cannot be sent
            // twice at once.
            if (IsRequesting)
            {
                return;
            }
            if (!await internetConnectivityService.IsConnected())
            {
                await ShowNoConnectivityDialog();
                return;
            }
            
            // Send the request
            IsRequesting = true;
            // If this call throws, IsRequesting stays true and later Accept and Deny calls return
            // at once.
            var result = await dataAccessService.AcceptTermsAndConditions(consentDialogService.Token);
            IsRequesting = false;
            // On success the dialog service is told the user accepted; on failure the screen stays
            // as it is, so the user can try again.
            if (result)
            {
                // And notify to the dialog service that the user has accepted, so the state can be updated
                // and the app can refresh to the user's profile, which will send the user to the service library
                consentDialogService.AnswerConsent(true);
            }
            else
            {
                await ShowUnexpectedErrorDialog();
            }
        }

        /// <summary>
        /// Denies the G.D.P.R. consent.
        /// </summary>
        public async Task Deny()
        {
            if (IsRequesting)
            {
                return;
            }
            if (!await internetConnectivityService.IsConnected())
            {
                await ShowNoConnectivityDialog();
                return;
            }

            // Send the request
            IsRequesting = true;
            // The same guard and failure handling as Accept apply here.
            bool result = await dataAccessService.RefuseTermsAndConditions(consentDialogService.Token);
            IsRequesting = false;
            if (result)
            {
                // A successful refusal does not answer the dialog service; the refusal message is
                // shown and the user leaves through LogOut.
                IsConsentRefusalScreen = true;
                DisplayConsentRefusedMessage();
            }
            else
            {
                await ShowUnexpectedErrorDialog();
            }
        }

        /// <summary>
        /// Logs the user out, answering G.D.P.R. as not consented.
        /// </summary>
        public void LogOut()
        {
            this.consentDialogService.AnswerConsent(false);
        }

        /// <summary>
        /// Retrieves the terms and conditions text from the API.
        /// </summary>
        /// <returns>The consent information as a HTML document.</returns>
        private async Task<string> RetrieveConsentText()
        {
            // Verify that the user's Internet connection is active
            string termsAndConditions = null;
            if (await internetConnectivityService.IsConnected())
            {
                // RetrieveConsentText shares IsRequesting with Accept and Deny, so those buttons
                // are ignored while the terms are loading.
                IsRequesting = true;
                termsAndConditions = await dataAccessService.GetTermsAndConditions();
                IsRequesting = false;
            }
            else
            {
                await ShowNoConnectivityDialog();
            }
            return termsAndConditions;
        }

        /// <summary>
        /// Gets the content to show in the WebView when the consent has been refused. 
        /// </summary>
        private void DisplayConsentRefusedMessage()
        {
            // Hide the accept/deny actions, as this screen is shown after such an action
            ConsentActionsVisible = false;

            // Show the close action
            CloseActionVisible = true;

            // Display the message
            TitleText = localizationService.Localize("ConsentDenyTitleText");
            // WebViewWrapper is a format string with a {0} slot for the refusal text; if it is
            // null or has other unescaped braces, string.Format throws.
            WebViewContent = string.Format(WebViewWrapper, localizationService.Localize("ConsentRefusedText"));
        }

        /// <summary>
        /// Shows an error dialog with an unexpected error message.
        /// </summary>
        /// <param name="afterHide">Action to execute in the platform's Dispatcher after the dialog has been closed.</param>
        private async Task ShowUnexpectedErrorDialog(Action afterHide = null)
        {
            await DisplayErrorMessage("UnexpectedErrorMessage", afterHide);
        }

        /// <summary>
        /// Shows an error dialog saying that the user has no connectivity.
        /// </summary>
        private async Task ShowNoConnectivityDialog()
        {
            // No follow-up action runs after this dialog, so the user stays on the current screen.
            await DisplayErrorMessage("NoNetworkErrorMessage", null);
        }

        /// <summary>
        /// Shows a localized error dialog for a given key.
        /// </summary>
        /// <param name="errorMessageKey">Key to localize.</param>
        /// <param name="afterHide">Action to execute after the dialog is hidden.</param>
        /// <returns></returns>
        private async Task DisplayErrorMessage(string errorMessageKey, Action afterHide)
        {
            // Title and button text are always the ApplicationName and ButtonTextOk keys; only the
            // message key varies.
            await dialogService.ShowError(
                localizationService.Localize(errorMessageKey),
                localizationService.Localize("ApplicationName"),
                localizationService.Localize("ButtonTextOk"),
                afterHide);
        }
    }
}
