using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Profile.ExternalAccounts;
using Mimeno.Product.Mobile.Services.Interfaces;

namespace Mimeno.Product.Mobile.Services.Profile.ExternalAccounts
{
    /// <summary>
    /// Manages the member's linked bank accounts (payment authorizations). It lists, adds, updates,
    /// removes and verifies them, and checks routing numbers.
    /// </summary>
    public class ExternalAccountsService : IExternalAccountsService
    {
        private readonly IRestService _restService;
        public ExternalAccountsService(IRestService restService)
        {
            _restService = restService;
        }

        /// <summary>
        /// Gets the external accounts for the member id.
        /// </summary>
        /// <param name="memberId">The member identifier.</param>
        /// <param name="filterRevoked">If true revoked accounts are filtered. This is used to display payment options on transactions</param>
        /// <returns></returns>
        public async Task<List<ExternalAccount>> GetExternalAccountsAsync(string memberId, bool filterRevoked = false)
        {
            try
            {
                string url = $"paymentauthorization/{memberId}";

                // A null result from the API is passed on as null rather than as an empty list.
                // Callers must handle both.
                IList<ExternalAccount> result = await _restService.GetAsync<IList<ExternalAccount>>(url, isBackendApi: true, apiServiceUrl: "/api/");

                if (result == null)
                    return null;

                var accounts = new List<ExternalAccount>(result);

                // Only accounts in the Revoked state are dropped. Every other state is kept, and
                // an empty list stays empty.
                if (filterRevoked)
                {
                    var activeAccounts = new List<ExternalAccount>();
                    if (accounts != null && accounts.Any())
                    {
                        activeAccounts = accounts.Where(x => x.State != ExternalAccountState.Revoked).ToList();
                    }

                    accounts = new List<ExternalAccount>(activeAccounts);
                }

                return accounts;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Gets the external accounts for the member id which only have accounts that can be used for reimbursements.
        /// </summary>
        /// <param name="memberId">The member identifier.</param>
        /// <returns></returns>
        public async Task<List<ExternalAccount>> GetExternalAccountsFilterByCanUseReimbursementsAsync(string memberId)
        {
            try
            {
                string url = $"paymentauthorization/{memberId}";

                // There is no null check here, so a null response makes the foreach throw.
                IList<ExternalAccount> accounts = await _restService.GetAsync<IList<ExternalAccount>>(url, isBackendApi: true, apiServiceUrl: "/api/");

                var acctList = new List<ExternalAccount>();
                foreach (ExternalAccount x in accounts)
                {
                    // Only accounts flagged CanBeUsedForReimbursements are kept. The order from
                    // the API is preserved.
                    if (x.CanBeUsedForReimbursements)
                    {
                        acctList.Add(x);
                    }

                }
                return acctList;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Add or update an external account
        /// </summary>
        /// <param name="externalAccount">The external account.</param>
        /// <returns></returns>
        public async Task<bool> AddUpdateExternalAccountAsync(ExternalAccount externalAccount)
        {
            try
            {
                var response = await _restService.PostAsync<HttpResponseMessage>("paymentAuthorization", externalAccount, isBackendApi: true, apiServiceUrl: "/api/");
                return response.IsSuccessStatusCode;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<GiactResponse> VerifyAccount(GiactExternalAccount externalAccount)
        {
            // The ownership check needs the same page-scraped anti-forgery token as the
            // individuals service.
            var antiForgeryToken = await GetAntiForgeryTokenAsync();

            var response = await _restService.PostAsync<GiactResponse>("BankAccount/VerifyOwnership", externalAccount, isBackendApi: true, xCsrfToken: antiForgeryToken, apiServiceUrl: "/api/");

            return response.Data;
        }

        /// <summary>
        /// Remove an external account.
        /// </summary>
        /// <param name="externalAccount">The external account.</param>
        /// <returns></returns>
        public async Task<bool> DeleteExternalAccountAsync(ExternalAccount externalAccount)
        {
            try
            {
                // Removal is a POST with no body to the authorization's id. It is not a DELETE
                // request.
                string url = $"paymentAuthorization/{externalAccount.PaymentAuthorizationId}";
                var response = await _restService.PostAsync<HttpResponseMessage>(url, null, isBackendApi: true, apiServiceUrl: "/api/");
                return response.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Verify the providing routing number.
        /// </summary>
        /// <param name="achRoutingNumber">The ACH routing number.</param>
        /// <returns></returns>
        public async Task<bool> VerifyRoutingNumberAsync(string achRoutingNumber)
        {
            try
            {
                var url = $"PaymentAuthorization/VerifyRoutingNumber/{achRoutingNumber}";
                var result = await _restService.GetAsync<string>(url, isBackendApi: true, apiServiceUrl: "/api/");
                // The API returns the answer as text. Convert.ToBoolean accepts "true" or "false"
                // in any case, returns false for null, and throws FormatException for any other
                // text.
                return Convert.ToBoolean(result);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same token scrape as in AccountIndividualsService: the token runs from the marker to the
        /// closing quote after it, and null is returned if the marker or the quote is missing.
        /// </summary>
        private async Task<string> GetAntiForgeryTokenAsync()
        {
            string responseString = await (await _restService.GetAsync("Member/ManageIndividuals")).Content.ReadAsStringAsync();
            string antiForgeryCodeString = "ng-init=\"vm.antiForgeryToken='";
            int startIndex = responseString.IndexOf(antiForgeryCodeString, StringComparison.Ordinal);
            if (startIndex < 0)
                return null;
            Console.WriteLine($"{startIndex}");
            int endIndex = responseString.IndexOf('\'', startIndex + antiForgeryCodeString.Length);
            if (endIndex < 0)
                return null;
            string result = responseString.Substring(startIndex + antiForgeryCodeString.Length, endIndex - (startIndex + antiForgeryCodeString.Length));
            return result;
        }

    }
}
