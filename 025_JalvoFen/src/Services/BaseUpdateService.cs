/*
 * Checks, for a signed-in user, whether the server wants this app version upgraded and shows the
 * matching dialog through the subclass's ShowUpgradeDialog or ShowWhatIsNewDialog. HandleUpdate
 * sends the access token with the platform name and version, then acts on the first set flag in
 * this order: DoNothing, ForceUpgrade, ShowEveryTimeAppIsOpen, ShowNewVersionAvailable, with the
 * what's-new dialog as the fallback. The last two share the UpdateDefinitionLastDisplayedMessageId
 * preference, so a message id is shown at most once across both.
 */
using JalvoFen.Interfaces;
using JalvoFen.Resources;
using JalvoFen.ServerSchema;
using System;
using System.Threading.Tasks;

namespace JalvoFen.Services
{
    public abstract class BaseUpdateService
    {
        private IAnalytics analyticService;
        private ILogOnService logOnService;
        private IPlatformInformation platformInformation;
        private IJalvoFenService jalvoFenService;
        private IPlatformAction platformAction;
        private ILocalizationService localizationService;

        public BaseUpdateService(IPlatformInformation platformInformation, IJalvoFenService jalvoFenService, ILogOnService logOnService, IAnalytics analyticService, IPlatformAction platformAction, IUserPreferencesService userPreferenceService, ILocalizationService localizationService)
        {
            this.platformInformation = platformInformation;
            this.jalvoFenService = jalvoFenService;
            this.logOnService = logOnService;
            this.analyticService = analyticService;
            this.platformAction = platformAction;
            this.UserPreferenceService = userPreferenceService;
            this.localizationService = localizationService;
        }

        protected IUserPreferencesService UserPreferenceService { get; private set; }

        public async Task HandleUpdate()
        {
            try
            {
                // Without a stored refresh token, asking for an access token would open the
                // sign-in loop, so signed-out users get no update check.
                if (this.logOnService.IsUserLoggedIn())
                {
                    var accessToken = await this.logOnService.RetrieveAccessToken();
                    var upgradeDefinition = await this.jalvoFenService.GetUpgradeDefinition(accessToken, this.platformInformation.PlatformName, this.platformInformation.Version);

                    if (upgradeDefinition.DoNothing)
                    {
                        return;
                    }
                    else if (upgradeDefinition.ForceUpgrade)
                    {
                        this.ForceUpgrade(upgradeDefinition);
                        return;
                    }
                    else if (upgradeDefinition.ShowEveryTimeAppIsOpen)
                    {
                        this.ShowUpgradeEveryTime(upgradeDefinition);
                        return;
                    }
                    else if (upgradeDefinition.ShowNewVersionAvailable)
                    {
                        this.ShowNewVersionAvailable(upgradeDefinition);
                        return;
                    }
                    else
                    {
                        this.ShowWhatIsNewDialog(upgradeDefinition);
                        return;
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors from the token, the server call or the dialog code are tracked rather
                // than thrown, and no dialog appears.
                analyticService.TrackException(exception, "BaseUpdateService.HandleUpdate");
            }
        }

        /// <summary>
        /// Both buttons close the app; Update opens the store first.
        /// </summary>
        private void ForceUpgrade(UpgradeDefinition upgradeDefinition)
        {
            Action positiveButtonClickedAction = () =>
            {
                this.analyticService.TrackEvent("ForceUpgrade_OpenStore");
                this.platformAction.OpenAppStore();
                this.platformAction.CloseApplication();
            };

            Action negativeButtnonClickedAction = () =>
            {
                this.analyticService.TrackEvent("ForceUpgrade_Close");
                this.platformAction.CloseApplication();
            };

            this.ShowUpgradeDialog(upgradeDefinition.Title, upgradeDefinition.MessageText, this.localizationService.Localize("Update"), positiveButtonClickedAction, this.localizationService.Localize("Exit"), negativeButtnonClickedAction);
        }

        /// <summary>
        /// The two actions are what the buttons run; the subclass decides how the dialog is drawn.
        /// </summary>
        protected abstract void ShowUpgradeDialog(string title, string text, string positiveButtonText, Action positiveButtonClickedAction, string negativeButtonText, Action negativeButtonClickedAction);

        /// <summary>
        /// There is no message id check here, so this dialog returns on every HandleUpdate call.
        /// Neither button closes the app.
        /// </summary>
        private void ShowUpgradeEveryTime(UpgradeDefinition upgradeDefinition)
        {
            Action positiveButtonClickedAction = () =>
            {
                this.analyticService.TrackEvent("ShowUpgradeEveryTime_OpenStore");
                this.platformAction.OpenAppStore();
            };

            Action negativeButtnonClickedAction = () =>
            {
                this.analyticService.TrackEvent("ShowUpgradeEveryTime_Later");
            };

            this.ShowUpgradeDialog(upgradeDefinition.Title, upgradeDefinition.MessageText, this.localizationService.Localize("Update"), positiveButtonClickedAction, this.localizationService.Localize("Later"), negativeButtnonClickedAction);
        }

        private void ShowNewVersionAvailable(UpgradeDefinition upgradeDefinition)
        {
            string messageIdAlreadyDisplayed = null;
            if (this.UserPreferenceService.DoesKeyExist("UpdateDefinitionLastDisplayedMessageId"))
            {
                messageIdAlreadyDisplayed = this.UserPreferenceService.RetrieveStringUserPreference("UpdateDefinitionLastDisplayedMessageId");
            }

            // The id is saved before the dialog is shown, so it is not repeated even if dismissed.
            // Example: stored 'm1' and definition 'm2' show the dialog and store 'm2'; a later
            // 'm2' is skipped. With no stored id, a null MessageID is never shown.
            if (messageIdAlreadyDisplayed != upgradeDefinition.MessageID)
            {
                this.UserPreferenceService.SaveUserPreference("UpdateDefinitionLastDisplayedMessageId", upgradeDefinition.MessageID);
                Action positiveButtonClickedAction = () =>
                {
                    this.platformAction.OpenAppStore();
                    this.analyticService.TrackEvent("ShowNewVersionAvailable_OpenStore");
                };

                Action negativeButtnonClickedAction = () =>
                {
                    this.analyticService.TrackEvent("ShowNewVersionAvailable_Later");
                };

                this.ShowUpgradeDialog(upgradeDefinition.Title, upgradeDefinition.MessageText, this.localizationService.Localize("Update"), positiveButtonClickedAction, this.localizationService.Localize("Later"), negativeButtnonClickedAction);
            }
        }

        protected abstract void ShowWhatIsNewDialog(string title, string text, string positiveButtonText);

        /// <summary>
        /// Shares the key with ShowNewVersionAvailable, so a what's-new message whose id was
        /// already shown as a new-version prompt is skipped, and the other way round.
        /// </summary>
        private void ShowWhatIsNewDialog(UpgradeDefinition upgradeDefinition)
        {
            string messageIdAlreadyDisplayed = null;
            if (this.UserPreferenceService.DoesKeyExist("UpdateDefinitionLastDisplayedMessageId"))
            {
                messageIdAlreadyDisplayed = this.UserPreferenceService.RetrieveStringUserPreference("UpdateDefinitionLastDisplayedMessageId");
            }

            if (messageIdAlreadyDisplayed != upgradeDefinition.MessageID)
            {
                this.analyticService.TrackEvent("ShowWhatIsNewDialog");
                this.UserPreferenceService.SaveUserPreference("UpdateDefinitionLastDisplayedMessageId", upgradeDefinition.MessageID);
                this.ShowWhatIsNewDialog(upgradeDefinition.Title, upgradeDefinition.MessageText, this.localizationService.Localize("ButtonTextOk"));
            }
        }
    }
}
