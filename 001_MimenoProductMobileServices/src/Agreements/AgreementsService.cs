/*
 * Wraps the agreements endpoints of IRestService: the detail for one agreement type, the signed
 * and reviewable agreement lists, and a post of an action made of type, version and state. After
 * an action on the "PHIAgreement" type it stores a "phiActioned" flag of true in the shared cache.
 * Code that reads that key can then tell the action was sent.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Agreements;
using Mimeno.Product.Mobile.Services.Interfaces;

namespace Mimeno.Product.Mobile.Services.Agreements
{
    public class AgreementsService : IAgreementsService
    {
        private readonly IRestService _restService;
        private readonly ICacheService _cacheService;

        public AgreementsService(IRestService restService, ICacheService cacheService)
        {
            _restService = restService;
            _cacheService = cacheService;
        }

        public async Task<AgreementDetail> GetAgreementDetailAsync(string agreementType)
        {
            // The agreement id is sent empty, so only the type selects the agreement; type X gives
            // "agreements/detail?agreementId=&agreementType=X".
            return await _restService.GetAsync<AgreementDetail>($"agreements/detail?agreementId=&agreementType={agreementType}");
        }

        public async Task<List<Agreement>> GetSignedAgreementsAsync()
        {
            return await _restService.GetAsync<List<Agreement>>("agreements", false);
        }

        public async Task<ObservableCollection<ReviewableAgreement>> GetReviewableAgreementsAsync()
        {
            return await _restService.GetAsync<ObservableCollection<ReviewableAgreement>>("agreements/reviewable?_=_", false);
        }

        public async Task<object> AgreementActionAsync(string agreementType, string version, string state)
        {
            var result = await _restService.PostAsync<object>("v2/agreements", new { agreementType, version, state }, false);

            if (agreementType == "PHIAgreement")
            {
                // The flag is set only for this one type, and only if the post above completed
                // without throwing.
                _cacheService.Set("phiActioned", true);
            }

            return result;
        }
    }
}
