/*
 * Contract implemented by AgreementsService for signed, detailed and reviewable agreements, plus
 * an action call whose object result is whatever the post returns.
 */
using Mimeno.Product.Mobile.Models.Agreements;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IAgreementsService
    {
        Task<List<Agreement>> GetSignedAgreementsAsync();
        Task<AgreementDetail> GetAgreementDetailAsync(string agreementType);
        Task<ObservableCollection<ReviewableAgreement>> GetReviewableAgreementsAsync();
        Task<object> AgreementActionAsync(string agreementType, string version, string state);
    }
}
