/*
 * Returns the CDN address held by the data access service, passing its RetrieveCdnUrl result
 * straight through.
 */
using JalvoFen.Interfaces;
using System;
using System.Threading.Tasks;

namespace JalvoFen.Services
{
    public class CdnUrlService : ICdnUrlService
    {
        private IDataAccessService dataAccessService;
        private IInternetConnectivityService internetConnectivityService;

        public CdnUrlService(IDataAccessService dataAccessService, IInternetConnectivityService internetConnectivityService)
        {
            this.dataAccessService = dataAccessService;
            this.internetConnectivityService = internetConnectivityService;
        }

        public async Task<string> GetCdnUrl()
        {
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            return await dataAccessService.RetrieveCdnUrl().ConfigureAwait(false);
        }
    }
}
