using System.Collections.Generic;
using System.Threading.Tasks;

using FreshMvvm;
using static FreshMvvm.FreshIOC;

using Repositories.Cacheable;

//APIs
using Mimeno.Product.Mobile.Models.Profile.ExternalAccounts;
using Mimeno.Product.Mobile.Services.Interfaces;
using Repository.Domains;
using System;
using Mimeno.Product.Mobile.Models.Beneficiaries;
using Mimeno.Product.Mobile.Models.Account;
using Mimeno.Product.Mobile.Models.Profile.AccountIndividuals;
using Mimeno.Product.Mobile.Models.MFA.Responses;
using Mimeno.Product.Mobile.Models.Profile;
using Mimeno.Product.Mobile.Models.MFA.Requests;
using Xamarin.Essentials;
using System.Net.Http;
using Newtonsoft.Json;
using Mimeno.Product.Mobile.Models.Intercom;
using Mimeno.Product.Mobile.Models.Enums;

namespace Repositories.Domains
{
    /// <summary>
    /// One domain implements seven service interfaces. Each member forwards to the service for its
    /// own interface, and every call goes through CheckCacheAsync.
    /// </summary>
    public class ProfileDomain : DomainBase, IExternalAccountsService, IBeneficiaryService, IBrandingService, IAccountIndividualsService, IProfileService, ISingleSignOnService, IIntercomService
    {
        /// <summary>
        /// The external account service is the service responsible for calling the Member API.
        /// </summary>
        private IExternalAccountsService _externalAccountsService;
        private IBeneficiaryService _beneficiaryService;
        private IBrandingService _brandingService;
        private IAccountIndividualsService _accountIndividualsService;
        private IProfileService _profileService;
        private ISingleSignOnService _singleSignOnService;
        private IIntercomService _intercomService;
        /// <summary>
        /// Constructor for the profile domain. 
        /// This constructor resolves an implementation of IExternalAccountsService, IBeneficiaryService, etc.
        /// by leveraging the IOC container bound during the composition root.
        /// </summary>
        public ProfileDomain()
        {
            // All seven services are resolved in the constructor. If any one of them is not
            // registered, building this domain fails, even if that service is never called.
            _externalAccountsService = Container.Resolve<IExternalAccountsService>();
            _beneficiaryService = Container.Resolve<IBeneficiaryService>();
            _brandingService = Container.Resolve<IBrandingService>();
            _accountIndividualsService = Container.Resolve<IAccountIndividualsService>();
            _profileService = Container.Resolve<IProfileService>();
            _singleSignOnService = Container.Resolve<ISingleSignOnService>();
            _intercomService = Container.Resolve<IIntercomService>();
        }


        /// <summary>
        /// Asyncronously calls the member service for the list of external accounts.
        /// </summary>
        /// <param name="memberId"></param>
        /// <returns></returns>
        public async Task<List<ExternalAccount>> GetExternalAccountsAsync(string memberId, bool filterRevoked = false)
        {
            // Both memberId and filterRevoked are in the key. The same member asked for with and
            // without the revoked filter gets two separate keys, so the two lists are never mixed.
            var method = $"GetExternalAccounts:{memberId};{filterRevoked}";
            return await CheckCacheAsync(() =>
            {
                return _externalAccountsService.GetExternalAccountsAsync(memberId, filterRevoked);
            }, method);
        }

        /// <summary>
        /// Retrieves a list of external accounts that can be used for reimbursements when filing claims
        /// </summary>
        /// <param name="memberId">unique identifier for the members whose external accounts will be retrieved</param>
        /// <returns>List of external accounts</returns>
        public async Task<List<ExternalAccount>> GetExternalAccountsFilterByCanUseReimbursementsAsync(string memberId)
        {
            // The key holds the member id, so each member's reimbursement-capable accounts are
            // kept apart from the others.
            var method = $"GetExternalAccountsFilterByCanUseReimbursements:{memberId}";
            return await CheckCacheAsync(() =>
            {
                return _externalAccountsService.GetExternalAccountsFilterByCanUseReimbursementsAsync(memberId);
            }, method, true);
        }

        /// <summary>
        /// Insert or Updates the provided externalAccount
        /// </summary>
        /// <param name="externalAccount"></param>
        /// <returns></returns>
        public async Task<bool> AddUpdateExternalAccountAsync(ExternalAccount externalAccount)
        {
            return await CheckCacheAsync(() =>
            {
                return _externalAccountsService.AddUpdateExternalAccountAsync(externalAccount);
            });
        }

        /// <summary>
        /// Deletes the provided external account.
        /// </summary>
        /// <param name="externalAccount">The externalAccount to be deleted.</param>
        /// <returns></returns>
        public async Task<bool> DeleteExternalAccountAsync(ExternalAccount externalAccount)
        {
            return await CheckCacheAsync(() =>
            {
                return _externalAccountsService.DeleteExternalAccountAsync(externalAccount);
            });
        }

        /// <summary>
        /// Verifies the routing number of the external account provided
        /// </summary>
        /// <param name="achRoutingNumber">The routing number of the external account.</param>
        /// <returns></returns>
        public async Task<bool> VerifyRoutingNumberAsync(string achRoutingNumber)
        {
           // Verifying a routing number passes no key, the same as the write calls.
           return await CheckCacheAsync(() =>
            {
                return _externalAccountsService.VerifyRoutingNumberAsync(achRoutingNumber);
            });
        }

        /// <summary>
        /// Verifies an external account while also opening it.
        /// </summary>
        /// <param name="externalAccount"></param>
        /// <returns></returns>
        public async Task<GiactResponse> VerifyAccount(GiactExternalAccount externalAccount)
        {
            // The key holds the serialized externalAccount, so each account verified
            // through here gets its own key.
            return await CheckCacheAsync(() =>
            {
                return _externalAccountsService.VerifyAccount(externalAccount);
            }, $"GIACTVerify:{JsonConvert.SerializeObject(externalAccount)}", true);
        }
        /// <summary>
        ///     Obtains beneficiary info.
        /// </summary>
        /// <returns></returns>
        public async Task<List<BeneficiaryApiDto>> GetBeneficiaryInfoAsync()
        {
            // This key is fixed and takes no arguments. The result does not vary by member within
            // this call.
            return await CheckCacheAsync(() =>
            {
                return _beneficiaryService.GetBeneficiaryInfoAsync();
            }, "GetBeneficiaryInfo", true);
        }
        /// <summary>
        /// Determines what type of beneficiaries a user has on their account.
        /// Primary, contingent, or both.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public async Task SetBeneficiaryDesignationTypeAsync(BeneficiaryDesignationApiDto type)
        {
            // The call is awaited with no result so that any failure reaches the caller.
            // forceDispatcher is passed as true, as in the other beneficiary writes.
            await CheckCacheAsync(() =>
            {
                return _beneficiaryService.SetBeneficiaryDesignationTypeAsync(type);
            }, forceDispatcher:true);
        }
        /// <summary>
        /// Saves beneficiaries
        /// </summary>
        /// <param name="beneficiaries"></param>
        /// <returns></returns>
        public async Task SaveBeneficiaryInfoAsync(IEnumerable<BeneficiaryApiDto> beneficiaries)
        {
            await CheckCacheAsync(() =>
            {
                return _beneficiaryService.SaveBeneficiaryInfoAsync(beneficiaries);
            }, forceDispatcher:true);
        }
        /// <summary>
        /// Deletes the specified beneficiaries.
        /// </summary>
        /// <param name="beneficiaries"></param>
        /// <returns></returns>
        public async Task DeleteBeneficiaryInfoAsync(IEnumerable<BeneficiaryApiDto> beneficiaries)
        {
            await CheckCacheAsync(() =>
            {
                return _beneficiaryService.DeleteBeneficiaryInfoAsync(beneficiaries);
            }, forceDispatcher:true);
        }
        /// <summary>
        ///     Obtains branding from the API.
        /// </summary>
        /// <returns></returns>
        public async Task<BrandingDto> GetBrandingAsync()
        {
            return await CheckCacheAsync(() =>
            {
                return _brandingService.GetBrandingAsync();
            }, "GetBranding", true);
        }

        /// <summary>
        /// Obtains list of member defined individuals.
        /// </summary>
        /// <returns></returns>
        public async Task<List<MemberDefinedIndividualDto>> GetMemberDefinedIndividualsAsync()
        {
            return await CheckCacheAsync(() =>
            {
                return _accountIndividualsService.GetMemberDefinedIndividualsAsync();
            }, "GetMemberDefinedIndividuals", true);
        }

        public async Task<PlanRestriction> GetPlanRestrictionAsync()
        {
            return await CheckCacheAsync(() =>
            {
                return _accountIndividualsService.GetPlanRestrictionAsync();
            }, "GetPlanRestriction", true);
        }

        /// <summary>
        /// Create a member defined individual.
        /// </summary>
        /// <param name="mdi"></param>
        /// <returns></returns>
        public async Task<MemberDefinedIndividualDto> CreateMemberDefinedIndividualAsync(MemberDefinedIndividualDto mdi)
        {
            // Creating, updating and removing individuals pass no key, the same as the other
            // writes.
            return await CheckCacheAsync(() => _accountIndividualsService.CreateMemberDefinedIndividualAsync(mdi));
        }

        /// <summary>
        /// Update a member defined individual.
        /// </summary>
        /// <param name="mdi"></param>
        /// <returns></returns>
        public async Task<MemberDefinedIndividualDto> UpdateMemberDefinedIndividualAsync(MemberDefinedIndividualDto mdi)
        {
            return await CheckCacheAsync(() => _accountIndividualsService.UpdateMemberDefinedIndividualAsync(mdi));
        }

        /// <summary>
        /// Remove member defined individual.
        /// </summary>
        /// <param name="mdi"></param>
        /// <returns></returns>
        public async Task<MemberDefinedIndividualDto> RemoveMemberDefinedIndividualAsync(MemberDefinedIndividualDto mdi)
        {
            return await CheckCacheAsync(() => _accountIndividualsService.RemoveMemberDefinedIndividualAsync(mdi));
        }

        public async Task<MemberInfoDto> GetMemberInfoAsync()
        {
            return await CheckCacheAsync(() =>
            {
                // This is the only call that passes false and then true as the third and fourth
                // arguments. That pairing differs from the other reads.
                return _profileService.GetMemberInfoAsync();
            }, "GetMemberInfoAsync", false, true);
        }

        public async Task<ObfuscatedContactInformationDto> GetContactInfoAsync()
        {
            return await CheckCacheAsync(() =>
            {
                // A fixed key with no member id. Results for different members are not told apart
                // by this key.
                return _profileService.GetContactInfoAsync();
            }, "GetContactInfoAsync");
        }

        public async Task<ObfuscatedEmailViewModel> GetEmailAsync()
        {
            return await CheckCacheAsync(() =>
            {
                return _profileService.GetEmailAsync();
            }, "GetEmailAsync");
        }

        public async Task<List<string>> GetSecurityQuestionsAsync()
        {
            return await CheckCacheAsync(() =>
            {
                return _profileService.GetSecurityQuestionsAsync();
            }, "GetSecurityQuestionsAsync");
        }

        public async Task<bool> UpdateSecurityQuestionAsync(QuestionAndAnswerRequest request)
        {
            return await CheckCacheAsync(() =>
            {
                return _profileService.UpdateSecurityQuestionAsync(request);
            }, "UpdateSecurityQuestionAsync", cacheResult: false);
        }

        public async Task<CommunicationPreferences> GetMemberPhoneNumbersAsync()
        {
            return await CheckCacheAsync(() =>
            {
                return _profileService.GetMemberPhoneNumbersAsync();
            }, "GetMemberPhoneNumbersAsync");
        }

        public async Task<bool> UpdatePhoneNumbersAndEmailAsync(CommunicationPreferences preferences)
        {
            return await CheckCacheAsync(() =>
            {
                return _profileService.UpdatePhoneNumbersAndEmailAsync(preferences);
            }, "UpdatePhoneNumbersAndEmailAsync", cacheResult: false, forceDispatcher: true);
        }

        public async Task<bool> UpdateEmailAddressAsync(CommunicationPreferences preferences)
        {
            return await CheckCacheAsync(() =>
            {
                // This takes the same argument type as UpdatePhoneNumbersAndEmailAsync but passes
                // no forceDispatcher.
                return _profileService.UpdateEmailAddressAsync(preferences);
            }, "UpdateEmailAddressAsync", cacheResult: false);
        }

        public async Task<bool> UpdatePhoneNumbersAsync(CommunicationPreferences preferences)
        {
            return await CheckCacheAsync(() =>
            {
                return _profileService.UpdatePhoneNumbersAsync(preferences);
            }, "UpdatePhoneNumbersAsync", cacheResult: false, forceDispatcher: true);
        }

        public async Task<bool> UpdateNotificationOptionsAsync(NotificationOptionsDto notificationOptions)
        {
            return await CheckCacheAsync(() =>
            {
                return _profileService.UpdateNotificationOptionsAsync(notificationOptions);
            }, "UpdateNotificationOptionsAsync", cacheResult: false);
        }

        public async Task<MemberMiscInfoDto> GetMiscMemberInfoAsync(string memberId)
        {
            // The key includes memberId, so each member id gets its own key.
            return await CheckCacheAsync(() =>
            {
                return _profileService.GetMiscMemberInfoAsync(memberId);
            }, $"GetMiscMemberInfo:{memberId}", true, true, true);
        }


        /// <summary>
        /// Meant to get a JsonSecureSso for Wealthview
        /// That JsonSecureSso will need to be run through our sso tool
        /// which will return encrypted tokens
        /// which we will need to input into either a URL
        /// or a call to Launch SSO.
        /// </summary>
        /// <returns>JsonSecureSso for Wealthview.</returns>
        public async Task<string> GetWealthviewSsoAsync(string destinationUrl)
        {
            // The key includes destinationUrl, so different destinations get separate keys.
            return await CheckCacheAsync(() =>
            {
                return _singleSignOnService.GetWealthviewSsoAsync(destinationUrl);
            }, $"GetWealthviewSsoAsync:{destinationUrl}");
        }

        public async Task<string> GetKbSsoLinkAsync(string memberId)
        {
            // The key includes memberId, so different members get separate keys.
            return await CheckCacheAsync(() =>
            {
                return _singleSignOnService.GetKbSsoLinkAsync(memberId);
            }, $"GetKbSsoLinkAsync:{memberId}");
        }

        public async Task<IntercomDataDto> GetIntercomData(MobileOS platform)
        {
            // platform is not part of the key passed here.
            return await CheckCacheAsync(() =>
            {
                return _intercomService.GetIntercomData(platform);
            }, string.Empty, true);
        }

        public async Task<ExtendedMemberData> GetExtendedMemberData()
        {
            return await CheckCacheAsync(() =>
            {
                // This passes the same string.Empty key and true flag as GetIntercomData.
                return _profileService.GetExtendedMemberData();
            }, string.Empty, true); 
        }
    }
}
