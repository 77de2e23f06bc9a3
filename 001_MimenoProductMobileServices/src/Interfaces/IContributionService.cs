using System.Collections.Generic;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models;
using Mimeno.Product.Mobile.Models.Contribution;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IContributionService
    {
        Task DeleteRecurringContributionAsync();
        Task<bool> EditRecurringContributionAsync(RecurringContributionDto contribution);
        Task<ContributionInfoDto> GetContributionInfoAsync(int year, bool includeDetails = default);
        Task<RecurringContributionDto> GetRecurringContributionsAsync();
        Task<bool> AddOneTimeContributionAsync(OneTimeContributionDto contribution);
        Task<List<ContributionTaxYearInfo>> GetContributionTaxYearInfoAsync(ContributionSubaccountType subaccountType);
        Task<ProjectedContributionInfo> GetProjectedContributionInfoAsync();
    }
}
