/*
 * Contract for fetching single-tag and multi-tag alert lists and updating the active alert count,
 * with an AlertsRefreshed event that carries an int.
 */
using System;
using System.Threading.Tasks;
using JalvoFen.ServerSchema;
using JalvoFen.Services;

namespace JalvoFen.Interfaces
{
    public interface IAlertListService
    {
        event EventHandler<int> AlertsRefreshed;

        Task<DataAccessResponse<AlertListData>> RetrieveAlertList();
        Task<DataAccessResponse<MultiTagAlerts>> RetrieveMultiTagAlertList();
        Task UpdateActiveAlertCount();
        void UpdateActiveAlertCountAsync();
    }
}
