using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Account;
using Mimeno.Product.Mobile.Services.Interfaces;
using Newtonsoft.Json;

namespace Mimeno.Product.Mobile.Services.Account
{
    public class AccountService : IAccountService
    {
        private readonly IRestService _restService;

        public AccountService(IRestService restService)
        {
            _restService = restService;
        }

        /// <summary>
        /// IAccountService has a method for fetching shareholder accounts. This makes an api call and returns an
        /// AccountsDto - which contains a list of accounts.
        /// </summary>
        public async Task<AccountsDto> GetAccountsAsync(string memberId)
        {
            var accounts = await _restService.GetAsync<AccountsDto>($"accountsmember/{memberId}");
            // Only the first account of type "Investment" is renamed to "Investments". A null
            // AccountsDto or a null Accounts list throws before this point.
            var investments = accounts.Accounts.FirstOrDefault(a => a.Type == "Investment");
            if (investments != null)
                investments.Name = "Investments";

            return accounts;
        }

        public async Task<List<Models.Account.Account>> GetWealthViewAccountsAsync()
        {
            List<Models.Account.Account> accounts = new List<Models.Account.Account>();

            IList<AccountBalanceLineItem> wealthViewAccounts = await _restService.GetAsync<IList<AccountBalanceLineItem>>("Wealthview");
            // Both a null and an empty response give null, not an empty list, so callers must
            // check for null.
            if (wealthViewAccounts == null || !wealthViewAccounts.Any())
            {
                return null;
            }

            foreach (AccountBalanceLineItem wvAccount in wealthViewAccounts)
            {
                var acc = new Models.Account.Account()
                {
                    Balance = GetWvAccountBalance(wvAccount.Balance),
                    Url = wvAccount.Url,
                    Type = wvAccount.Type ?? Enum.GetName(typeof(AccountType), AccountType.Wealthview),
                    Name = wvAccount.Label
                };

                accounts.Add(acc);
            }

            // The list always holds one item per response item at this point, so this returns the
            // list in every case that reaches it.
            return accounts.Any() ? accounts : null;
        }



        private double GetWvAccountBalance(string balance)
        {
            if (balance == "Temporarily Unavailable" || !balance.Contains("$"))
            {
                return 0;
            }

            return Convert.ToDouble(balance.Replace("$", ""), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Accounts service has a method that calls an API endpoint to fetch custom links that are used to promote the service of
        /// affiliates.
        /// </summary>
        public async Task<ResourcesResponse> GetAffiliateLinksAsync()
        {
            // The leading slash is kept here and in the resources path. Other calls in this class
            // have no leading slash.
            return await _restService.GetAsync<ResourcesResponse>("/product/affiliateLinks");
        }

        /// <summary>
        /// Accounts service has a method that calls an API endpoint to fetch acceleratedContributions.
        /// </summary>
        public async Task<AcceleratedContributions> GetBalanceBoosterBalancesAsync()
        {
            return await _restService.GetAsync<AcceleratedContributions>("acceleratedContribution");
        }

        /// <summary>
        /// IAccountService has a method for fetching an account's ledger history. This makes an api call and strips
        /// html from the results in a TransactionHistory object.
        /// </summary>
        public async Task<TransactionHistory> GetAccountHistoryAsync(string memberId, string type, string accountId)
        {
            var itemList = await _restService.GetAsync<IList<TransactionHistoryItem>>($"account/{memberId}?accounttype={type}&accountid={accountId}");

            var acct = new TransactionHistory
            {
                Items = itemList
            };

            // Only Amount is cleaned. Other transaction fields keep any markup.
            FilterHtmlValues(acct);

            return acct;
        }

        /// <summary>
        /// Accounts service has a method that calls an API endpoint to fetch custom links that are used to display/help
        /// members with topics of interest in the mobile app, e.g. disability, retirement, affiliates, and more.
        /// </summary>
        public async Task<ResourcesResponse> GetAdditionalResourcesAsync()
        {
            return await _restService.GetAsync<ResourcesResponse>("/product/resources");
        }

        public async Task<bool> ShouldShowEnhancedInterestRates(string subAccountId)
        {
            // The body is read as raw text and parsed with Convert.ToBoolean, so it must be "true"
            // or "false" ignoring case. Any other text throws FormatException.
            HttpResponseMessage result = await _restService.GetAsync($"/member/hasEnhancedRates/{subAccountId}");
            var jsonResult = await result.Content.ReadAsStringAsync();
            return Convert.ToBoolean(jsonResult);
        }

        public async Task<bool> MemberHasSelectedEnhancedRates(string subAccountId)
        {
            HttpResponseMessage result = await _restService.GetAsync($"/member/selectedEnhancedRates/{subAccountId}");
            var jsonResult = await result.Content.ReadAsStringAsync();
            return Convert.ToBoolean(jsonResult);
        }

        private void FilterHtmlValues(TransactionHistory allTransactions)
        {
            if (allTransactions?.Items == null)
                return;

            foreach (var transaction in allTransactions.Items)
            {
                if (!string.IsNullOrWhiteSpace(transaction.Amount))
                {
                    // Both <br /> spellings and the ((blank)) placeholder are removed. For
                    // example, "$5.00<br />" becomes "$5.00".
                    transaction.Amount = transaction.Amount.Replace("<br />", "").Replace("<br/>", "")
                        .Replace("((blank))", "");
                }
            }
        }
    }
}
