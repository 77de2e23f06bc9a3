/*
 * Reads and updates member profile data on the backend API through the injected rest service. Each
 * method makes one request, and the class keeps no cache or shared state beyond that service.
 * Getters return the parsed body directly, while updaters post or put a preferences or request
 * object and report success from the status code. Only GetMiscMemberInfoAsync changes what the
 * server returned, adding to its expense type list any entries the server left out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.MFA.Requests;
using Mimeno.Product.Mobile.Models.MFA.Responses;
using Mimeno.Product.Mobile.Models.Profile;
using Mimeno.Product.Mobile.Services.Interfaces;

namespace Mimeno.Product.Mobile.Services.Profile
{
    public class ProfileService : IProfileService
    {
        private readonly IRestService _restService;

        public ProfileService(IRestService restService)
        {
            _restService = restService;
        }

        public async Task<MemberInfoDto> GetMemberInfoAsync()
        {
            // The getters in this class await and return the body as parsed by the rest service,
            // with no null check or fallback.
            return await _restService.GetAsync<MemberInfoDto>("member/contactinformation", isBackendApi: true, apiServiceUrl: "/api/");
        }
        public async Task<ObfuscatedContactInformationDto> GetContactInfoAsync()
        {
            return await _restService.GetAsync<ObfuscatedContactInformationDto>("mfa/obfuscatedcontactinformation", isBackendApi: true, apiServiceUrl: "/api/");
        }

        public async Task<ObfuscatedEmailViewModel> GetEmailAsync()
        {
            return await _restService.GetAsync<ObfuscatedEmailViewModel>("v2/otp/obfuscatedemail", isBackendApi: true, apiServiceUrl: "/api/");
        }

        public async Task<List<string>> GetSecurityQuestionsAsync()
        {
            return await _restService.GetAsync<List<string>>("v1/security/security-questions", isBackendApi: true, apiServiceUrl: "/api/");
        }

        public async Task<CommunicationPreferences> GetMemberPhoneNumbersAsync()
        {
            return await _restService.GetAsync<CommunicationPreferences>("member/getMemberPhoneNumbers", isBackendApi: true, apiServiceUrl: "/api/");
        }

        public async Task<MemberMiscInfoDto> GetMiscMemberInfoAsync(string memberId)
        {
            var response = await _restService
                .GetAsync<MemberMiscInfoDto>($"membermisc/{memberId}", isBackendApi: true, apiServiceUrl: "/api/");

            //if any expense types come back from API that we dont show in the expense type filter drop down
            //then add them to the response list. 
            var missingExpenseTypeFilters = MissingFilter.ExpenseType.Where(x => !response.ExpenseTypes.Select(type => type.Description).Contains(x));
            // The Where query above is deferred, so its lambda first reads ExpenseTypes during
            // AddRange, after this line has replaced a null list. Without that order, a null list
            // would throw.
            response.ExpenseTypes ??= new List<ExpenseTypeDto>();
            // Each name in MissingFilter.ExpenseType that matches no returned Description is
            // appended, with that text as both Description and ExpenseType. For example, returned
            // descriptions A and B checked against filter names B and C add only C.
            response.ExpenseTypes.AddRange(missingExpenseTypeFilters.Select(x => new ExpenseTypeDto
            {
                Description = x,
                ExpenseType = x
            }));
            return response;
        }

        public async Task<bool> UpdatePhoneNumbersAndEmailAsync(CommunicationPreferences preferences)
        {
            var response = await _restService.PostAsync<HttpRequestMessage>("member/updatePhoneNumbersAndEmail", preferences, isBackendApi: true, apiServiceUrl: "/api/");
            return response.IsSuccessStatusCode;
        }

        public async Task<bool> UpdateEmailAddressAsync(CommunicationPreferences preferences)
        {
            var response = await _restService.PostAsync<HttpResponseMessage>("member/updateEmailAddress", preferences, isBackendApi: true, apiServiceUrl: "/api/");
            // Each update method treats any 2xx status as success and any other status as false.
            return response.IsSuccessStatusCode;
        }

        public async Task<bool> UpdatePhoneNumbersAsync(CommunicationPreferences preferences)
        {
            var response = await _restService.PostAsync<HttpResponseMessage>("member/updatePhoneNumbers", preferences, isBackendApi: true, apiServiceUrl: "/api/");
            return response.IsSuccessStatusCode;
        }

        public async Task<bool> UpdateNotificationOptionsAsync(NotificationOptionsDto notificationOptions)
        {
            var response = await _restService.PostAsync<HttpResponseMessage>("member/notificationoptions", notificationOptions, isBackendApi: true, apiServiceUrl: "/api/");
            return response.IsSuccessStatusCode;
        }

        public async Task<bool> UpdateSecurityQuestionAsync(QuestionAndAnswerRequest request)
        {

            // Sent with PutAsync and an explicit null xCsrfToken, so no anti-forgery token is
            // fetched first. The status of the reply is read through its Response property.
            var response = await _restService.PutAsync("v1/security/security-question-and-answer-mobile", request, xCsrfToken: null, apiServiceUrl: "/api/");
            return response.Response.IsSuccessStatusCode;
        }

        public async Task<ExtendedMemberData> GetExtendedMemberData()
        {
            return await _restService.GetAsync<ExtendedMemberData>("member/getextendedmemberinfo", isBackendApi: true, apiServiceUrl: "/api/");
        }
    }
}
