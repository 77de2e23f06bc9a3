/*
 * Exposes agreement reads and actions through the same IAgreementsService interface as the service
 * it wraps, so callers can use either one. Each method passes the inherited CheckCacheAsync a
 * lambda that calls the wrapped service, plus a string key, and returns whatever that helper
 * yields.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using FreshMvvm;
using Newtonsoft.Json;
using Mimeno.Product.Mobile.Models.Agreements;
using Mimeno.Product.Mobile.Models;
using Mimeno.Product.Mobile.Services.Interfaces;
using Repository.Domains;


namespace Repositories.Domains
{
    public class AgreementsDomain : DomainBase, IAgreementsService
    {
        /// <summary>
        /// This is set once in the constructor and used by every method, so FreshIOC must already
        /// hold an IAgreementsService registration when this domain is built.
        /// </summary>
        private IAgreementsService _agreementsService;

        public AgreementsDomain() : base()
        {
            _agreementsService = FreshIOC.Container.Resolve<IAgreementsService>();
        }

        public async Task<List<Agreement>> GetSignedAgreementsAsync()
        {
            return await CheckCacheAsync(async () =>
            {
                return await _agreementsService.GetSignedAgreementsAsync();
            }, "GetSignedAgreements");
        }

        public async Task<AgreementDetail> GetAgreementDetailAsync(string agreementType)
        {
            // The key carries the agreement type, so each type has its own key: agreementType
            // "terms" gives "GetAgreementDetail:terms".
            var agreementType_local = "GetAgreementDetail:" + agreementType;
            return await CheckCacheAsync(async () =>
            {
                return await _agreementsService.GetAgreementDetailAsync(agreementType);
            }, agreementType_local);
        }

        public async Task<ObservableCollection<ReviewableAgreement>> GetReviewableAgreementsAsync()
        {
            return await CheckCacheAsync(async () =>
            {
                return await _agreementsService.GetReviewableAgreementsAsync();
            }, "GetReviewableAgreements");
        }

        public async Task<object> AgreementActionAsync(string agreementType, string version, string state)
        {
            // The key is the bare method name whatever the arguments, and a third positional false
            // goes to the helper.
            return await CheckCacheAsync(async () =>
            {
                return await _agreementsService.AgreementActionAsync(agreementType, version, state);
            }, nameof(AgreementActionAsync), false);
        }
    }
}
