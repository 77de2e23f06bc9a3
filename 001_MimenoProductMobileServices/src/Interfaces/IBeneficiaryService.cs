/*
 * Contract implemented by BeneficiaryService for an HSA beneficiary list: one read, plus saving,
 * deleting and setting the designation type, none of which return data.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Beneficiaries;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IBeneficiaryService
    {
        Task<List<BeneficiaryApiDto>> GetBeneficiaryInfoAsync();
        Task SetBeneficiaryDesignationTypeAsync(BeneficiaryDesignationApiDto type);
        Task SaveBeneficiaryInfoAsync(IEnumerable<BeneficiaryApiDto> beneficiaries);
        Task DeleteBeneficiaryInfoAsync(IEnumerable<BeneficiaryApiDto> beneficiaries);
    }
}
