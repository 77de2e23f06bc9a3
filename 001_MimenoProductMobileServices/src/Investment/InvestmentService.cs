/*
 * Maps the investment and fund-lineup endpoints onto IInvestmentService, each method building a
 * route or query and handing it to the shared IRestService. Reads use GetAsync<T>, which returns a
 * deserialized object, or the untyped GetAsync, whose raw HttpResponseMessage body is parsed here.
 * Writes use PostAsync<T>, and its .Data is returned when the caller needs a result. Numbers and
 * dates are formatted with the invariant culture, so URLs look the same on every device. Saving
 * cash-replenish settings is the one call that first fetches an anti-forgery token from an HTML
 * page and sends it with the post.
 */
using Mimeno.Product.Mobile.Models.Account;
using Mimeno.Product.Mobile.Models.Investment;
using Mimeno.Product.Mobile.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.Investment
{
    /// <summary>
    /// Client for investment accounts, trades, portfolios and fund data. Dates are written
    /// month-first (M/d/yyyy) whatever the device culture.
    /// </summary>
    public class InvestmentService : IInvestmentService
    {
        /// <summary>
        /// Shared client for every request in this class; no method here keeps any other state.
        /// </summary>
        private readonly IRestService _restService;

        public InvestmentService(IRestService restService)
        {
            _restService = restService;
        }

        /// <summary>
        /// Dates are written month-first regardless of the device culture, so 3 April 2024 gives
        /// "4/3/2024".
        /// </summary>
        public async Task<InvestmentHistoryDto> GetInvestmentHistoryAsync(string accountId, DateTime startDate, DateTime endDate) =>
            await _restService.GetAsync<InvestmentHistoryDto>($"investments/history?accountid={accountId}&startdate={startDate.ToString("M/d/yyyy", CultureInfo.InvariantCulture)}&enddate={endDate.ToString("M/d/yyyy", CultureInfo.InvariantCulture)}", true, "/api/");

        /// <summary>
        /// getAll is written as "True" or "False" by bool's ToString, and the dates follow the
        /// month-first format described above.
        /// </summary>
        public async Task<List<BalanceOverTimeDto>> GetBalanceOverTimeAsync(string accountId, DateTime startDate, DateTime endDate, bool getAll = false) =>
            await _restService.GetAsync<List<BalanceOverTimeDto>>($"investments/balanceOverTime?investmentaccountid={accountId}&startdate={startDate.ToString("M/d/yyyy", CultureInfo.InvariantCulture)}&enddate={endDate.ToString("M/d/yyyy", CultureInfo.InvariantCulture)}&getall={getAll}", true, "/api/");

        /// <summary>
        /// A null or empty id returns 0 without sending a request, so a missing account reads as a
        /// zero balance.
        /// </summary>
        public async Task<double> GetInvestmentBalanceAsync(string accountId)
        {
            if (string.IsNullOrEmpty(accountId))
                return 0;

            var result = await _restService.GetAsync($"investments/balance?investmentSource={accountId}",  "/api/");
            // The body is parsed as a plain number with the invariant culture, so "1234.56" gives
            // 1234.56 even on a device whose culture uses a comma decimal separator. A null body
            // gives 0, and non-numeric text throws FormatException.
            return Convert.ToDouble(await result.Content.ReadAsStringAsync(), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Only the Data payload of the wrapper is returned; the wrapped HTTP response itself is
        /// dropped.
        /// </summary>
        public async Task<TradeSaveResponse> SaveTradesAsync(TradeSaveRequest tradeRequests) =>
            (await _restService.PostAsync<TradeSaveResponse>("investments/trades", tradeRequests, "/api/", true)).Data;

        public async Task<CancelTradeResultResponse> CancelTradesAsync(CancelTradeRequest[] cancelTradeRequests) =>
            (await _restService.PostAsync<CancelTradeResultResponse>("investments/trades/cancel", cancelTradeRequests, "/api/", true)).Data;


        public async Task<FundDetailResponse> GetFundDetailsAsync(string investmentAccountId, string fundId) =>
            await _restService.GetAsync<FundDetailResponse>($"investments/fundDetails/{investmentAccountId}/{fundId}", true, "/api/");

        public async Task<InvestmentAccountDetail> GetInvestmentAccountDetailAsync(string investmentAccountId) =>
            await _restService.GetAsync<InvestmentAccountDetail>($"investments/{investmentAccountId}", true, "/api/");

        public async Task<HistoryDetailResponse> GetInvestmentHistoryDetailsAsync(string investmentAccountId, string fundId, DateTime startDate, DateTime endDate) =>
            await _restService.GetAsync<HistoryDetailResponse>($"investments/history/details?accountid={investmentAccountId}&fundid={fundId}&startdate={startDate.ToString("M/d/yyyy", CultureInfo.InvariantCulture)}&enddate={endDate.ToString("M/d/yyyy", CultureInfo.InvariantCulture)}", true, "/api/");

        /// <summary>
        /// cancelled is sent as "True" or "False", so by default the query asks with
        /// cancelled=False.
        /// </summary>
        public async Task<TradeInfoResponse> GetPendingTradesAsync(string investmentAccountId, bool cancelled = false) =>
            await _restService.GetAsync<TradeInfoResponse>($"investments/trades/{investmentAccountId}?cancelled={cancelled}", true, "/api/");

        public async Task<ProposedRebalanceResponse> GetProposedTradeToRebalanceAsync(string investmentAccountId) =>
            await _restService.GetAsync<ProposedRebalanceResponse>($"investments/trades/proposedrebalance/{investmentAccountId}", true, "/api/");

        public async Task<TargetPortfolioResponse> SaveTargetPortfolioAsync(TargetPortfolioSaveRequest request) =>
            (await _restService.PostAsync<TargetPortfolioResponse>("investments/targetPortfolio", request, "/api/", true)).Data;

        public async Task<GetAutoInvestInfoResponse> GetAutoInvestInfoAsync(string investmentAccountId) =>
            await _restService.GetAsync<GetAutoInvestInfoResponse>($"investments/autoinvest?investmentAccountId={investmentAccountId}", true, "/api/");

        /// <summary>
        /// Posts with a null token argument and ignores any result, unlike
        /// SaveCashReplenishSettingsAsync, which sends a fetched anti-forgery token in that
        /// position.
        /// </summary>
        public async Task SaveAutoInvestInfoAsync(SetAutoInvestInfoRequest request)
        {
            await _restService.PostAsync<SetAutoInvestInfoRequest>("investments/autoinvest", request, true, null, "/api/");
        }

        public async Task<GetAvailableFundsResponse> GetAvailableFundsAsync() => await _restService.GetAsync<GetAvailableFundsResponse>("investments/availableFunds", true, "/api/");

        public async Task<GetAvailableFundsResponse> GetAvailableFundsWithDetailsAsync(string investmentAccountId) => await _restService.GetAsync<GetAvailableFundsResponse>($"investments/availableFundsWithDetails?investmentAccountId={investmentAccountId}", true, "/api/");

        /// <summary>
        /// Reads the account's target portfolio route but returns it in the same
        /// GetAvailableFundsResponse shape as the two fund lists above.
        /// </summary>
        public async Task<GetAvailableFundsResponse> GetTargetedFundsAsync(string investmentAccountId) => await _restService.GetAsync<GetAvailableFundsResponse>($"investments/targetportfolio?investmentaccountid={investmentAccountId}", true, "/api/");

        /// <summary>
        /// The value goes into the subaccountType query parameter, not an account id.
        /// </summary>
        public async Task<GetAutoRebalanceInfoResponse> GetAutoRebalanceInfoAsync(string subAccount) =>
            await _restService.GetAsync<GetAutoRebalanceInfoResponse>($"investments/autoRebalanceInfo?subaccountType={subAccount}", true, "/api/");

        public async Task SetAutoRebalanceInfoAsync(SetAutoRebalanceInfoRequest request)
        {
           await _restService.PostAsync<SetAutoRebalanceInfoRequest>("investments/autoRebalanceInfo", request, true, null, "/api/");
        }

        public async Task SaveCashReplenishSettingsAsync(SetCashReplenishDto request)
        {
            // The token has to be fetched before the post, because the post carries it. If the
            // page lacks the marker or closing quote, null is sent in its place.
            var antiForgeryToken = await GetAntiForgeryTokenAsync();
            await _restService.PostAsync<SetCashReplenishDto>("investments/autocashreplenish", request, true, antiForgeryToken, "/api/");
        }

        public async Task<List<InvestmentSource>> GetMemberInvestmentSourceAccountsAsync()
        {
            var sources =  await _restService.GetAsync<IEnumerable<InvestmentSource>>("investments/memberInvestmentAccounts", true, "/api/");
            // A null response becomes an empty list, so callers can enumerate the result without a
            // null check.
            return sources == null ? new List<InvestmentSource>() : sources.ToList();
        }

        public async Task<PortfolioPerformanceDto> GetPortfolioPerformanceAsync(string investmentSource, DateTime startDate, DateTime endDate) =>
            await _restService.GetAsync<PortfolioPerformanceDto>($"investments/portfolioperformance?investmentSource={investmentSource}&startDate={startDate.ToString("M/d/yyyy", CultureInfo.InvariantCulture)}&endDate={endDate.ToString("M/d/yyyy", CultureInfo.InvariantCulture)}", true, "/api/");

        public async Task<List<AssetClassDto>> GetFundAllocationAsync(string investmentSource)
        {
            var response= await _restService.GetAsync<IEnumerable<AssetClassDto>>($"investments/fundallocation?investmentSource={investmentSource}", true, "/api/");
            // Here a null response stays null rather than becoming an empty list, so callers must
            // check for it.
            return response == null ? null : response.ToList();
        }

        public async Task<AdminFeeDetails> GetAdminFeeDetailsAsync(string investmentAccountId) =>
            await _restService.GetAsync<AdminFeeDetails>($"investments/adminFeeDetail/{investmentAccountId}", true, "/api/");

        public async Task<AdminFeeDetails> GetInvestmentFeesAsync(string investmentAccountId) =>
            await _restService.GetAsync<AdminFeeDetails>($"investments/getInvestmentFees/{investmentAccountId}", true, "/api/");

        /// <summary>
        /// Uses the same date handling as the other range queries; only the calendar date of each
        /// DateTime is sent, and its time of day is dropped.
        /// </summary>
        public async Task<RateOfReturnDto> GetRateOfReturnAsync(string investmentAccountId, DateTime startDate, DateTime endDate) =>
            await _restService.GetAsync<RateOfReturnDto>($"investments/rateOfReturn?investmentAccountId={investmentAccountId}&startDate={startDate.ToString("M/d/yyyy", CultureInfo.InvariantCulture)}&endDate={endDate.ToString("M/d/yyyy", CultureInfo.InvariantCulture)}", true, "/api/");

        /// <summary>
        /// The fundId argument picks the fund whose file the query asks for.
        /// </summary>
        public async Task<HttpResponseMessage> DownloadFundFileAsync(string investmentSource, string fundId, DateTime startDate, DateTime endDate) =>
            await _restService.GetAsync($"investments/downloadFile?investmentSource={investmentSource}&fundId={fundId}&startDate={startDate.ToString("M/d/yyyy", CultureInfo.InvariantCulture)}&endDate={endDate.ToString("M/d/yyyy", CultureInfo.InvariantCulture)}",  "/api/");

        /// <summary>
        /// The amount is written with the invariant culture, so 12.5 becomes "12.5" rather than
        /// "12,5". sell becomes "True" or "False" in the route.
        /// </summary>
        public async Task<ProposedRebalanceDto> GetProposedPortfolioTradeAsync(string investmentAccountId, decimal amount, bool sell) =>
            await _restService.GetAsync<ProposedRebalanceDto>($"investments/trades/proposedportfoliotrades/{investmentAccountId}/{amount.ToString(CultureInfo.InvariantCulture)}/{sell}", true, "/api/");

        /// <summary>
        /// The server's reply is read into Data as a string and returned as is.
        /// </summary>
        public async Task<string> ReplaceFundAsync(ReplacementFundRequest request) =>
            (await _restService.PostAsync<string>("investments/replaceFund", request, "/api/", true)).Data;

        public async Task<MemberPortfolio> PotentialMemberPortfolioAsync() =>
            await _restService.GetAsync<MemberPortfolio>("fundLineup/PotentialMemberPortfolio", true, "/api/");

        /// <summary>
        /// The save is a GET request with state and portfolioId in the route. The response is not
        /// read, so no result reaches the caller.
        /// </summary>
        public async Task SaveMemberPortfolioAsync(string state, string portfolioId)
        {
            await _restService.GetAsync($"fundLineup/AgreementInfo/{state}/{portfolioId}",  "/api/");
        }

        public async Task<FundLineupOptionsChangedResponse> GetFundLineupOptionsChangedAsync() =>
            await _restService.GetAsync<FundLineupOptionsChangedResponse>("fundLineup/FundLineupOptionsChanged", true, "/api/");

        public async Task<CashReplenishDto> GetCashReplenishSettingsAsync(string investmentAccountId)
        {
            // The settings model is unwrapped from the CashReplenishDtoResponse envelope and
            // returned on its own.
            var response = await _restService.GetAsync<CashReplenishDtoResponse>("/investments/autocashreplenish?investmentAccountId=" + investmentAccountId, true, "/api/");
            return response.AutoCashReplenishSettingsModel;
        }

        #region Private Methods

        /// <summary>
        /// The token is taken from an HTML page by finding the ng-init marker and then reading up
        /// to the closing quote after it. If the marker or the quote is missing, null is returned.
        /// </summary>
        private async Task<string> GetAntiForgeryTokenAsync()
        {
            // Loads an HTML page rather than an API route, passing "" where the other calls pass
            // "/api/".
            var response = await _restService.GetAsync("Member/ManageIndividuals", "");
            var body = await response.Content.ReadAsStringAsync();
            var start = "ng-init=\"vm.antiForgeryToken='";
            // The ordinal search matches the marker character for character, independent of
            // culture rules.
            var index = body.IndexOf(start, StringComparison.Ordinal);
            if (index < 0)
                return null;
            Console.WriteLine($"{index}");
            // The token ends at the first single quote after the marker. For
            // ng-init="vm.antiForgeryToken='abc' the search starts just past the opening quote and
            // stops at the closing one.
            var end = body.IndexOf('\'', index + start.Length);
            if (end < 0)
                return null;
            // The length is end minus the token's start offset, so neither quote is included.
            var token = body.Substring(index + start.Length, end - (index + start.Length));
            return token;
        }

        #endregion Private Methods
    }
}
