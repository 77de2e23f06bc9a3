using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Profile.ExternalAccounts;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IExternalAccountsService
    {
        Task<List<ExternalAccount>> GetExternalAccountsAsync(string memberId, bool filterRevoked = false);
        Task<List<ExternalAccount>> GetExternalAccountsFilterByCanUseReimbursementsAsync(string memberId);
        Task<bool> AddUpdateExternalAccountAsync(ExternalAccount externalAccount);
        Task<GiactResponse> VerifyAccount(GiactExternalAccount externalAccount);
        Task<bool> DeleteExternalAccountAsync(ExternalAccount externalAccount);
        Task<bool> VerifyRoutingNumberAsync(string achRoutingNumber);
    }
}
