/*
 * Forwards every investment call to an IInvestmentService taken from the FreshIOC container, and
 * routes each one through DomainBase.CheckCacheAsync. Each method builds a string key from an
 * operation prefix and its arguments. It wraps the service call in a lambda, so the service runs
 * only when CheckCacheAsync invokes it, and then awaits the result. Most reads pass only the key
 * and take the base's defaults. Writes pass useCache false or false flags, and a few reads add an
 * AllowedException list that names HTTP status codes. The class implements the same interface it
 * wraps, so callers can use it in place of the service.
 */
using FreshMvvm;
using Mimeno.Product.Mobile.Models.Account;
using Mimeno.Product.Mobile.Models.Investment;
using Mimeno.Product.Mobile.Services.Interfaces;
using Repository.Domains;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Repositories.Domains
{
    /// <summary>
    /// A caching front for IInvestmentService; every member delegates to the inner service and
    /// keeps no state except that service.
    /// </summary>
    public class InvestmentsDomain : DomainBase, IInvestmentService
    {
        /// <summary>
        /// The inner service that does the real work; each lambda below closes over it and over the
        /// call's arguments.
        /// </summary>
        private IInvestmentService _investmentService;

        public InvestmentsDomain()
        {
            // The service is resolved once, when the domain is built, so the IInvestmentService
            // registration must already exist in the container at that point.
            _investmentService = FreshIOC.Container.Resolve<IInvestmentService>();
        }

        public async Task<InvestmentHistoryDto> GetInvestmentHistoryAsync(string accountId, DateTime startDate, DateTime endDate)
        {
            // Interpolated DateTime values use the current culture's default format, time of day
            // included. So 1 Jan 00:00 and 1 Jan 09:30 give two different keys, and the same dates
            // can format differently under another culture.
            var key = $"GetInvestmentHistory:{accountId}:{startDate}:{endDate}";
            return await CheckCacheAsync(() =>
            {
                return _investmentService.GetInvestmentHistoryAsync(accountId, startDate, endDate);
            }, key);
        }

        public async Task<List<BalanceOverTimeDto>> GetBalanceOverTimeAsync(string accountId, DateTime startDate, DateTime endDate, bool getAll = false)
        {
            // getAll formats as "True" or "False", so for account "A1" the full-range and default
            // modes end in ":True" and ":False" and never share an entry.
            var key = $"GetBalanceOverTime:{accountId}:{startDate}:{endDate}:{getAll}";
            return await CheckCacheAsync(() =>
            {
                return _investmentService.GetBalanceOverTimeAsync(accountId, startDate, endDate, getAll);
            }, key);
        }

        public async Task<double> GetInvestmentBalanceAsync(string accountId)
        {
            // String concatenation turns a null accountId into empty text, giving the key
            // "GetInvestmentBalance:".
            var key = "GetInvestmentBalance:" + accountId;
            // Passes false as the third argument, the same value the save methods pass, unlike the
            // other reads in this class, which use the default.
            return await CheckCacheAsync(() =>
            {
                return _investmentService.GetInvestmentBalanceAsync(accountId);
            }, key, false);
        }

        public async Task<TradeSaveResponse> SaveTradesAsync(TradeSaveRequest tradeRequests)
        {
            // Each order reaches the service (useCache false); a null request throws here before
            // any call is made.
            var key = "SaveTrades:" + tradeRequests.InvestmentAccountId;
            return await CheckCacheAsync(() =>
            {
                return _investmentService.SaveTradesAsync(tradeRequests);
            }, key, useCache: false);
        }

        public async Task<CancelTradeResultResponse> CancelTradesAsync(CancelTradeRequest[] cancelTradeRequests)
        {
            // The key is a fixed label: none of the cancel requests enter it, so it does not tell
            // one batch from another.
            return await CheckCacheAsync(() =>
            {
                return _investmentService.CancelTradesAsync(cancelTradeRequests);
            }, "CancelTrades", useCache: false);
        }

        public async Task<FundDetailResponse> GetFundDetailsAsync(string investmentAccountId, string fundId)
        {
            var key = "GetFundDetails:" + investmentAccountId + ":" + fundId;
            // Declares HttpRequestException with a 500 response as an allowed exception for this
            // call; what CheckCacheAsync does with it is up to DomainBase. The list is built anew
            // on every call.
            var exceptionList = new List<AllowedException>() 
            {
                new AllowedException() 
                    { 
                        ExceptionType = typeof(HttpRequestException), 
                        HttpRequestExceptionResponsesAllowed = new List<int>() { 500 }
                    }
            };

            // Only the exception list is named, so every other CheckCacheAsync option keeps its
            // default.
            return await CheckCacheAsync(() =>
            {
                return _investmentService.GetFundDetailsAsync(investmentAccountId, fundId);
            }, key, exceptionList: exceptionList);
        }

        public async Task<InvestmentAccountDetail> GetInvestmentAccountDetailAsync(string investmentAccountId)
        {
            var key = "GetInvestmentAccountDetail:" + investmentAccountId;
            var exceptionList = new List<AllowedException>()
            {
                new AllowedException()
                    {
                        ExceptionType = typeof(HttpRequestException),
                        HttpRequestExceptionResponsesAllowed = new List<int>() { 500 }
                    }
            };

            // Unlike GetFundDetailsAsync, this passes explicit positional flags (true, true,
            // false) ahead of the same 500-allowed list, so the two differ only in those flags.
            return await CheckCacheAsync(() =>
            {
                return _investmentService.GetInvestmentAccountDetailAsync(investmentAccountId);
            }, key, true, true, false, exceptionList);
        }

        public async Task<HistoryDetailResponse> GetInvestmentHistoryDetailsAsync(string investmentAccountId, string fundId, DateTime startDate, DateTime endDate)
        {
            // fundId is part of the key, so each fund in an account, over each date range, has its
            // own entry.
            var key = $"GetInvestmentHistoryDetails:{investmentAccountId}:{fundId}:{startDate}:{endDate}";
            return await CheckCacheAsync(() =>
            {
                return _investmentService.GetInvestmentHistoryDetailsAsync(investmentAccountId, fundId, startDate, endDate);
            }, key);
        }

        public async Task<TradeInfoResponse> GetPendingTradesAsync(string investmentAccountId, bool cancelled = false)
        {
            // The cancelled flag is part of the key, so pending and cancelled trade lists for one
            // account stay apart.
            var key = $"GetPendingTrades:{investmentAccountId}:{cancelled}";
            return await CheckCacheAsync(() =>
            {
                return _investmentService.GetPendingTradesAsync(investmentAccountId, cancelled);
            }, key);
        }

        public async Task<ProposedRebalanceResponse> GetProposedTradeToRebalanceAsync(string investmentAccountId)
        {
            // Keyed by account only, so a proposal for an account is looked up under the same key
            // on every call.
            var key = "GetProposedTradeToRebalance:" + investmentAccountId;
            return await CheckCacheAsync(() =>
            {
                return _investmentService.GetProposedTradeToRebalanceAsync(investmentAccountId);
            }, key);
        }

        public async Task<TargetPortfolioResponse> SaveTargetPortfolioAsync(TargetPortfolioSaveRequest request)
        {
            // A fixed key with useCache false; the request's content does not enter the key.
            return await CheckCacheAsync(() =>
            {
                return _investmentService.SaveTargetPortfolioAsync(request);
            }, "SaveTargetPortfolio", useCache: false);
        }

        public async Task<GetAutoInvestInfoResponse> GetAutoInvestInfoAsync(string investmentAccountId)
        {
            var key = "GetAutoInvestInfo:" + investmentAccountId;
            return await CheckCacheAsync(() =>
            {
                return _investmentService.GetAutoInvestInfoAsync(investmentAccountId);
            }, key);
        }

        public async Task SaveAutoInvestInfoAsync(SetAutoInvestInfoRequest request)
        {
            // No value comes back; the awaited call only completes, or fails, with the service.
            await CheckCacheAsync(() =>
            {
                return _investmentService.SaveAutoInvestInfoAsync(request);
            }, "SaveAutoInvestInfo", false);
        }

        public async Task SaveCashReplenishSettingsAsync(SetCashReplenishDto request)
        {
            // The label differs from the key built by GetCashReplenishSettingsAsync, so this write
            // and that read never use the same key.
            await CheckCacheAsync(() =>
            {
                return _investmentService.SaveCashReplenishSettingsAsync(request);
            }, "SaveCashReplenishInfo", false);
        }

		public async Task<GetAvailableFundsResponse> GetAvailableFundsAsync()
		{
			// No arguments, so one constant key covers every caller.
			return await CheckCacheAsync(() =>
			{
				return _investmentService.GetAvailableFundsAsync();
			}, "GetAvailableFunds");
		}

		public async Task<GetAvailableFundsResponse> GetAvailableFundsWithDetailsAsync(string investmentAccountId)
		{
            // The prefix differs from "GetAvailableFunds", so the account-specific list and the
            // general list are kept under different keys even though both return
            // GetAvailableFundsResponse.
            var key = "GetAvailableFundsWithDetails:" + investmentAccountId;
            return await CheckCacheAsync(() =>
			{
				return _investmentService.GetAvailableFundsWithDetailsAsync(investmentAccountId);
            }, key);
        }

        public async Task<GetAvailableFundsResponse> GetTargetedFundsAsync(string investmentAccountId)
        {
            var key = "GetTargetedFunds:" + investmentAccountId;
            return await CheckCacheAsync(() =>
            {
                return _investmentService.GetTargetedFundsAsync(investmentAccountId);
            }, key);
        }

        public async Task<GetAutoRebalanceInfoResponse> GetAutoRebalanceInfoAsync(string subAccount)
		{
            // Keyed by the subAccount value exactly as passed, with no other field.
            var key = "GetAutoRebalanceInfo:" + subAccount;
            return await CheckCacheAsync(() =>
			{
				return _investmentService.GetAutoRebalanceInfoAsync(subAccount);
            }, key);
		}

		public async Task SetAutoRebalanceInfoAsync(SetAutoRebalanceInfoRequest request)
		{
			// A write that returns nothing; the fixed label carries none of the request.
			await CheckCacheAsync(() =>
			{
				return _investmentService.SetAutoRebalanceInfoAsync(request);
            }, "SetAutoRebalanceInfo", false);
        }

        public async Task<List<InvestmentSource>> GetMemberInvestmentSourceAccountsAsync()
        {
            // No arguments, so the key is a constant label.
            return await CheckCacheAsync(() =>
            {
                return _investmentService.GetMemberInvestmentSourceAccountsAsync();
            }, "GetMemberInvestmentSourceAccounts");
        }

        public async Task<PortfolioPerformanceDto> GetPortfolioPerformanceAsync(string investmentSource, DateTime startDate, DateTime endDate)
        {
            var key = $"GetPortfolioPerformance:{investmentSource}:{startDate}:{endDate}";
            // Here the allowed status is 404 rather than the 500 used by the fund and account
            // detail reads.
            var exceptionList = new List<AllowedException>()
            {
                new AllowedException()
                    {
                        ExceptionType = typeof(HttpRequestException),
                        HttpRequestExceptionResponsesAllowed = new List<int>() { 404 }
                    }
            };

            // The key and list are passed by name, so the flags between them keep their defaults.
            return await CheckCacheAsync(() =>
            {
                return _investmentService.GetPortfolioPerformanceAsync(investmentSource, startDate, endDate);
            },
            key:key,
            exceptionList: exceptionList);
        }

        public async Task<List<AssetClassDto>> GetFundAllocationAsync(string investmentSource)
        {
            // Keyed only by investmentSource.
            var key = "GetFundAllocation:" + investmentSource;
            return await CheckCacheAsync(() =>
            {
                return _investmentService.GetFundAllocationAsync(investmentSource);
            },
            key: key);
        }

        public async Task<RateOfReturnDto> GetRateOfReturnAsync(string investmentAccountId, DateTime startDate, DateTime endDate)
        {
            // The same culture-formatted date rule applies, so a date range must be passed with
            // identical times to reuse a key.
            var key = $"GetRateOfReturn:{investmentAccountId}:{startDate}:{endDate}";
            return await CheckCacheAsync(() =>
            {
                return _investmentService.GetRateOfReturnAsync(investmentAccountId, startDate, endDate);
            },
            key: key);
        }

        public async Task<HttpResponseMessage>DownloadFundFileAsync(string investmentSource, string fundId, DateTime startDate, DateTime endDate)
        {
            // The response (its content is read by the caller) is not cached. The dates follow the
            // same culture-formatted key rule as the history calls.
            var key = $"DownloadFundFile:{investmentSource}:{fundId}:{startDate}:{endDate}";
            return await CheckCacheAsync(() =>
            {
                return _investmentService.DownloadFundFileAsync(investmentSource, fundId, startDate, endDate);
            },
            key: key, useCache: false);
        }

        public async Task<ProposedRebalanceDto> GetProposedPortfolioTradeAsync(string investmentAccountId, decimal amount, bool sell)
        {
            // Decimal keeps its scale when formatted, so 100m gives "100" while 100.00m gives
            // "100.00", which makes two keys. sell adds ":True" or ":False".
            var key = $"GetProposedPortfolioTrade:{investmentAccountId}:{amount}:{sell}";
            return await CheckCacheAsync(() =>
            {
                return _investmentService.GetProposedPortfolioTradeAsync(investmentAccountId, amount, sell);
            }, key);
        }

        public async Task<string> ReplaceFundAsync(ReplacementFundRequest request)
        {
               // A write: the first flag (cacheResult) is false, so each request reaches the service.
               return await CheckCacheAsync(() => 
               {
                   return _investmentService.ReplaceFundAsync(request);
               }, "ReplaceFund", false, false, false);
        }

        public async Task<MemberPortfolio> PotentialMemberPortfolioAsync()
        {
            // Passes true, false, false with a constant key; the call takes no arguments, so one
            // label is enough.
            return await CheckCacheAsync(() =>
            {
                    return _investmentService.PotentialMemberPortfolioAsync();
                }, "PotentialMemberPortfolio",true, false, false);
        }
        
        public async Task SaveMemberPortfolioAsync(string state, string portfolioId)
        {
               // The key joins state and portfolioId with colons, e.g. "SaveMemberPortfolio:S:P1";
               // false is passed as the third argument, as in the other saves.
               var by = "SaveMemberPortfolio:"+state+":"+portfolioId;
                await CheckCacheAsync(() => 
                { 
                    return _investmentService.SaveMemberPortfolioAsync(state,portfolioId);
                }, by, false);
        }

        public async Task<FundLineupOptionsChangedResponse> GetFundLineupOptionsChangedAsync()
        {
            return await CheckCacheAsync(() =>
            {
                return _investmentService.GetFundLineupOptionsChangedAsync();
            }, "GetFundLineupOptionsChanged");
        }

        public async Task<AdminFeeDetails> GetAdminFeeDetailsAsync(string investmentAccountId)
        {
            // The prefix does not match the method name, but it differs from the fee read's
            // prefix, so the two AdminFeeDetails reads for one account use separate keys.
            var key = "GetInvestmentDetailsAsync:" + investmentAccountId;
            return await CheckCacheAsync(() =>
            {
                return _investmentService.GetAdminFeeDetailsAsync(investmentAccountId);
            }, key);
        }

        public async Task<AdminFeeDetails> GetInvestmentFeesAsync(string investmentAccountId) 
        {
            var key = "GetInvestmentFeesAsync:" + investmentAccountId;
            return await CheckCacheAsync(() =>
            {
                return _investmentService.GetInvestmentFeesAsync(investmentAccountId);
            }, key);
        }

        public async Task<CashReplenishDto> GetCashReplenishSettingsAsync(string investmentAccountId)
        {
            // This key is shaped as a path with a query string rather than the "Name:arg" pattern,
            // e.g. "/investments/autocashreplenish?investmentAccountId=A1"; it is still unique per
            // account.
            var key = "/investments/autocashreplenish" + "?investmentAccountId=" + investmentAccountId;
            return await CheckCacheAsync(() =>
            {
                return _investmentService.GetCashReplenishSettingsAsync(investmentAccountId);
            }, key);
        }
    }
}
