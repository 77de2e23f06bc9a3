/*
 * Reads and changes a member's HSA beneficiaries through IRestService. A GET returns the list,
 * while saves, deletions and the designation type are each sent to an "hsa/beneficiary" endpoint
 * with the given object. Only the read passes data back; the other methods just await their call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Beneficiaries;
using Mimeno.Product.Mobile.Services.Interfaces;

namespace Mimeno.Product.Mobile.Services.Beneficiaries
{
    public class BeneficiaryService : IBeneficiaryService
    {
        private readonly IRestService _restService;

        public BeneficiaryService(IRestService restService)
        {
            _restService = restService;
        }

        /// <summary>
        /// BeneficiaryService has a method for getting beneficiaries. This method makes an api call and returns a list
        /// of Beneficiary items.
        /// </summary>
        public async Task<List<BeneficiaryApiDto>> GetBeneficiaryInfoAsync()
        {
            // ToList copies the returned sequence into a new List; if GetAsync returns null,
            // ToList throws ArgumentNullException instead of returning an empty list.
            return (await _restService.GetAsync<IEnumerable<BeneficiaryApiDto>>("hsa/beneficiary")).ToList();
        }

        public async Task SetBeneficiaryDesignationTypeAsync(BeneficiaryDesignationApiDto type)
        {
            await _restService.PostAsync("hsa/beneficiary/designation", type);
        }

        public async Task SaveBeneficiaryInfoAsync(IEnumerable<BeneficiaryApiDto> beneficiaries)
        {
            await _restService.PostAsync("hsa/beneficiary", beneficiaries);
        }

        public async Task DeleteBeneficiaryInfoAsync(IEnumerable<BeneficiaryApiDto> beneficiaries)
        {
            await _restService.DeleteAsync("hsa/beneficiary", beneficiaries);
        }
    }
}
