/*
 * Fetches and saves a member's payee providers and reads the member's misc info through
 * IRestService, returning providers sorted by name.
 */
using Mimeno.Product.Mobile.Models.Expense.Provider;
using Mimeno.Product.Mobile.Models.Profile;
using Mimeno.Product.Mobile.Services.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.Expense.Provider
{
    public class ExpenseProviderService : IExpenseProviderService
    {
        private IRestService _restService;

        public ExpenseProviderService(IRestService restService)
        {
            _restService = restService;
        }

        public async Task<List<PayToItemDto>> GetProvidersByMemberIdAsync(string memberId)
        {
            // Sorts ascending by Name after the response arrives, so the order the server sends
            // does not matter.
            return (await _restService.GetAsync<List<PayToItemDto>>($"provider/{memberId}")).OrderBy(p => p.Name).ToList();
        }

        public async Task<MemberMiscInfoDto> GetMemberMiscInfoByMemberIdAsync(string memberId)
        {
            return await _restService.GetAsync<MemberMiscInfoDto>($"membermisc/{memberId}", false);
        }

        public async Task SaveProviderAsync(PayToItemDto provider)
        {
            // The POST response is not read; the task completes once the request finishes.
            await _restService.PostAsync("provider", provider);
        }
    }
}
