/*
 * Reads and changes the member-defined individuals of the signed-in member through the backend
 * API. Reads are plain GET requests. Create, update and remove first get an anti-forgery token by
 * loading the ManageIndividuals page and scraping it, then send that token with the request and
 * return the Data of the reply. Each write therefore costs two requests, and a token that cannot
 * be found is sent as null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Profile.AccountIndividuals;
using Mimeno.Product.Mobile.Services.Interfaces;

namespace Mimeno.Product.Mobile.Services.Profile
{
   public class AccountIndividualsService : IAccountIndividualsService
    {
        private readonly IRestService _restService;
        public AccountIndividualsService(IRestService restService)
        {
            _restService = restService;
        }
        public async Task<List<MemberDefinedIndividualDto>> GetMemberDefinedIndividualsAsync()
        {
            return await _restService.GetAsync<List<MemberDefinedIndividualDto>>($"v1/member/member-defined-individuals", isBackendApi: true, apiServiceUrl: "/api/");
        }
        public async Task<PlanRestriction> GetPlanRestrictionAsync()
        {
            return await _restService.GetAsync<PlanRestriction>($"v1/member/member-defined-individuals/plan-restriction", isBackendApi: true, apiServiceUrl: "/api/");
        }
        public async Task<MemberDefinedIndividualDto> CreateMemberDefinedIndividualAsync(MemberDefinedIndividualDto mdi)
        {
            // A fresh token is scraped for each write, and none is stored in the service.
            var antiForgeryToken = await GetAntiForgeryTokenAsync();
            var result = await _restService.PostAsync<MemberDefinedIndividualDto>($"v1/member/member-defined-individuals", mdi, isBackendApi: true, xCsrfToken: antiForgeryToken, apiServiceUrl: "/api/");
            return result.Data;
        }
        public async Task<MemberDefinedIndividualDto> UpdateMemberDefinedIndividualAsync(MemberDefinedIndividualDto mdi)
        {
            var antiForgeryToken = await GetAntiForgeryTokenAsync();
            // Create, update and remove share one route and differ only in the HTTP verb used.
            var result = await _restService.PutAsync<MemberDefinedIndividualDto>($"v1/member/member-defined-individuals", mdi, xCsrfToken: antiForgeryToken, apiServiceUrl: "/api/");
            return result.Data;
        }
        public async Task<MemberDefinedIndividualDto> RemoveMemberDefinedIndividualAsync(MemberDefinedIndividualDto mdi)
        {
            var antiForgeryToken = await GetAntiForgeryTokenAsync();
            var result = await _restService.DeleteAsync<MemberDefinedIndividualDto>($"v1/member/member-defined-individuals", mdi, isBackendApi: true, xCsrfToken: antiForgeryToken, apiServiceUrl: "/api/");
            return result.Data;
        }
        /// <summary>
        /// Loads the ManageIndividuals page as text and cuts the token out of its ng-init
        /// attribute, up to the closing quote after it. If the marker or the quote is missing, null
        /// is returned.
        /// </summary>
        private async Task<string> GetAntiForgeryTokenAsync()
        {
            var responseString = await (await _restService.GetAsync("Member/ManageIndividuals")).Content.ReadAsStringAsync();
            var antiForgeryCodeString = "ng-init=\"vm.antiForgeryToken='";
            var startIndex = responseString.IndexOf(antiForgeryCodeString, StringComparison.Ordinal);
            if (startIndex < 0)
                return null;
            System.Console.WriteLine($"{startIndex}");
            // The search for the closing quote starts just after the marker. The marker is 30
            // characters long, so if it sits at index 100 and the next quote is at 133, the token
            // is Substring(130, 3).
            var endIndex = responseString.IndexOf('\'', startIndex + antiForgeryCodeString.Length);
            if (endIndex < 0)
                return null;
            var result = responseString.Substring(startIndex + antiForgeryCodeString.Length, endIndex - (startIndex + antiForgeryCodeString.Length));
            return result;
        }
    }
}
