using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Profile.AccountIndividuals;
using Mimeno.Product.Mobile.Services.Interfaces;

namespace Mimeno.Product.Mobile.Services.Profile
{
   /// <summary>
   /// Calls the member-defined-individuals endpoints on the backend API. Every write first fetches
   /// an anti-forgery token and sends it as the CSRF header.
   /// </summary>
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
            // The token is fetched again before each write, so every create, update or remove
            // costs two requests.
            var antiForgeryToken = await GetAntiForgeryTokenAsync();
            var result = await _restService.PostAsync<MemberDefinedIndividualDto>($"v1/member/member-defined-individuals", mdi, isBackendApi: true, xCsrfToken: antiForgeryToken, apiServiceUrl: "/api/");
            return result.Data;
        }
        public async Task<MemberDefinedIndividualDto> UpdateMemberDefinedIndividualAsync(MemberDefinedIndividualDto mdi)
        {
            var antiForgeryToken = await GetAntiForgeryTokenAsync();
            // Unlike create and remove, this call does not pass isBackendApi, so it uses the rest
            // service's default for that flag.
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
        /// attribute. The token is assumed to be exactly 260 characters long.
        /// </summary>
        private async Task<string> GetAntiForgeryTokenAsync()
        {
            var responseString = await (await _restService.GetAsync("Member/ManageIndividuals")).Content.ReadAsStringAsync();
            var antiForgeryCodeString = "ng-init=\"vm.antiForgeryToken='";
            // If the marker is missing, IndexOf returns -1, so the Substring start becomes the
            // marker length minus one. The call then returns unrelated text or throws when fewer
            // than 260 characters remain.
            var startIndex = responseString.IndexOf(antiForgeryCodeString);
            System.Console.WriteLine($"{startIndex}");
            var result = responseString.Substring(startIndex + antiForgeryCodeString.Length, 260);
            return result;
        }
    }
}
