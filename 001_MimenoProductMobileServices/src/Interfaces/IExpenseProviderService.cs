using System.Collections.Generic;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Expense.Provider;
using Mimeno.Product.Mobile.Models.Profile;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IExpenseProviderService
    {
        Task<List<PayToItemDto>> GetProvidersByMemberIdAsync(string memberId);
        Task<MemberMiscInfoDto> GetMemberMiscInfoByMemberIdAsync(string memberId);
        Task SaveProviderAsync(PayToItemDto provider);
    }
}
