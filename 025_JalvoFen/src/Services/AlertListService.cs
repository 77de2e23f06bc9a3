/*
 * Keeps subscribers told how many alerts are active for the signed-in user. The constructor
 * subscribes to log-on events and to tenant-change messages. Log-in and tenant change start a
 * background refresh: UpdateActiveAlertCountAsync runs UpdateActiveAlertCount, which calls
 * RetrieveMultiTagAlertList, which reads the total from the data access service and raises
 * AlertsRefreshed. Log-off and tenant change also raise the event with zero. RetrieveAlertList
 * raises it too, with a count worked out locally after grouping.
 */
namespace JalvoFen.Services
{
    using JalvoFen.Interfaces;
    using JalvoFen.Model;
    using JalvoFen.ServerSchema;
    using JalvoFen.Utilities;
    using System;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Service which lists the alerts
    /// </summary>
    public class AlertListService : IAlertListService
    {
        /// <summary>
        /// The int argument is the active alert count. It is zero after log-off and at the start of
        /// a tenant change.
        /// </summary>
        public event EventHandler<int> AlertsRefreshed;

        private IDataAccessService dataAccessService;
        private IAlertsAggregatorService alertsAggregatorService;
        private ILogOnService logOnService;
        private IAnalytics analyticsService;

        public AlertListService(IDataAccessService dataAccessService, IAlertsAggregatorService alertsAggregatorService,
            ILogOnService logOnService, IAnalytics analyticsService)
        {
            this.dataAccessService = dataAccessService;
            this.alertsAggregatorService = alertsAggregatorService;
            this.logOnService = logOnService;
            this.analyticsService = analyticsService;

            this.logOnService.UserLoggedIn += LogOnService_UserLoggedIn;
            this.logOnService.UserLoggedOff += LogOnService_UserLoggedOff;

            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<MessengerMessage>(this, MessengerMessageReceived);
        }

        public async Task<DataAccessResponse<AlertListData>> RetrieveAlertList()
        {
            var alertListRaw = await this.dataAccessService.RetrieveAlertList();

            // With no data the event is not raised, and the response is returned unchanged.
            if (alertListRaw.Data != null)
            {
                // Counting after grouping means merged column or row alerts count once, not once
                // per raw alert.
                var alerts = this.alertsAggregatorService.GroupByRowAndColumn(alertListRaw.Data.Alerts);
                var count = alerts.Count(a => a.IsActive == true);
                this.AlertsRefreshed?.Invoke(this, count);
            }

            return alertListRaw;
        }

        public async Task<DataAccessResponse<MultiTagAlerts>> RetrieveMultiTagAlertList()
        {
            AssetAlertCountResponse alertListRaw = await this.dataAccessService.GetAlertCount();

            // The count comes from its own request and is published before the list is requested.
            // A null response publishes zero.
            this.AlertsRefreshed?.Invoke(this, alertListRaw != null ? alertListRaw.TotalAlertsActive : 0);

            return await this.dataAccessService.RetrieveMultiTagAlertList();
        }

        public async Task UpdateActiveAlertCount()
        {
            try
            {
                // While logged off nothing is fetched, so the zero published at log-off stays in
                // place.
                if (this.logOnService.IsUserLoggedIn())
                {
                    await this.RetrieveMultiTagAlertList();
                }
            }
            catch (Exception ex)
            {
                // A failure of either request is reported to analytics instead of escaping the
                // background task.
                this.analyticsService.TrackException(ex, nameof(AlertListService) + "." + nameof(UpdateActiveAlertCount));
            }
        }

        public virtual void UpdateActiveAlertCountAsync()
        {
            // The task is not awaited, so callers return at once and AlertsRefreshed may be raised
            // on a thread-pool thread.
            Task.Run(() => this.UpdateActiveAlertCount());
        }

        private void SetActiveAlertCount(int activeAlertCount)
        {
            this.AlertsRefreshed?.Invoke(this, activeAlertCount);
        }

        private void ResetActiveAlertCount()
        {
            this.SetActiveAlertCount(0);
        }

        private void LogOnService_UserLoggedIn(object sender, UserLoggedInEventArgs e)
        {
            //retrieve alert list
            this.UpdateActiveAlertCountAsync();
        }

        private void LogOnService_UserLoggedOff(object sender, EventArgs e)
        {
            this.ResetActiveAlertCount();
        }

        private void MessengerMessageReceived(MessengerMessage message)
        {
            // Zero is published first, so the previous tenant's count is not shown while the new
            // one loads.
            if (message == MessengerMessage.TenantSelectionChanged)
            {
                //retrieve alert list
                ResetActiveAlertCount();
                this.UpdateActiveAlertCountAsync();
            }
        }
    }
}
