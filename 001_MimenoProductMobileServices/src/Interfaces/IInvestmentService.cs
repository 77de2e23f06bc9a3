using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Account;
using Mimeno.Product.Mobile.Models.Investment;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IInvestmentService
    {
        Task<InvestmentHistoryDto> GetInvestmentHistoryAsync(string accountId, DateTime startDate, DateTime endDate);
        Task<List<BalanceOverTimeDto>> GetBalanceOverTimeAsync(string accountId, DateTime startDate, DateTime endDate, bool getAll = false);
        Task<double> GetInvestmentBalanceAsync(string accountId);
        Task<TradeSaveResponse> SaveTradesAsync(TradeSaveRequest tradeRequests);
        Task<CancelTradeResultResponse> CancelTradesAsync(CancelTradeRequest[] cancelTradeRequests);
        Task<FundDetailResponse> GetFundDetailsAsync(string investmentAccountId, string fundId);
        Task<InvestmentAccountDetail> GetInvestmentAccountDetailAsync(string investmentAccountId);
        Task<HistoryDetailResponse> GetInvestmentHistoryDetailsAsync(string investmentAccountId, string fundId, DateTime startDate, DateTime endDate);
        Task<TradeInfoResponse> GetPendingTradesAsync(string investmentAccountId, bool cancelled = false);
        Task<ProposedRebalanceResponse> GetProposedTradeToRebalanceAsync(string investmentAccountId);
        Task<TargetPortfolioResponse> SaveTargetPortfolioAsync(TargetPortfolioSaveRequest request);
        Task<GetAutoInvestInfoResponse> GetAutoInvestInfoAsync(string investmentAccountId);
        Task SaveAutoInvestInfoAsync(SetAutoInvestInfoRequest request);
        Task<GetAvailableFundsResponse> GetAvailableFundsAsync();
        Task<GetAvailableFundsResponse> GetAvailableFundsWithDetailsAsync(string investmentAccountId);
        Task<GetAvailableFundsResponse> GetTargetedFundsAsync(string investmentAccountId);
        Task<GetAutoRebalanceInfoResponse> GetAutoRebalanceInfoAsync(string subAccount);
        Task SetAutoRebalanceInfoAsync(SetAutoRebalanceInfoRequest request);
        Task SaveCashReplenishSettingsAsync(SetCashReplenishDto request);
        Task<List<InvestmentSource>> GetMemberInvestmentSourceAccountsAsync();
        Task<PortfolioPerformanceDto> GetPortfolioPerformanceAsync(string investmentSource, DateTime startDate, DateTime endDate);
        Task<List<AssetClassDto>> GetFundAllocationAsync(string investmentSource);
        Task<AdminFeeDetails> GetAdminFeeDetailsAsync(string investmentAccountId);
        Task<AdminFeeDetails> GetInvestmentFeesAsync(string investmentAccountId);
        Task<RateOfReturnDto> GetRateOfReturnAsync(string investmentAccountId, DateTime startDate, DateTime endDate);
        Task<HttpResponseMessage> DownloadFundFileAsync(string investmentSource, string fundId, DateTime startDate, DateTime endDate);
        Task<ProposedRebalanceDto> GetProposedPortfolioTradeAsync(string investmentAccountId, decimal amount, bool sell);
        Task<string> ReplaceFundAsync(ReplacementFundRequest request);
        Task<MemberPortfolio> PotentialMemberPortfolioAsync();
        Task SaveMemberPortfolioAsync(string state, string portfolioId);
        Task<FundLineupOptionsChangedResponse> GetFundLineupOptionsChangedAsync();
        Task<CashReplenishDto> GetCashReplenishSettingsAsync(string investmentAccountId);
    }
}
