using System;
using System.Collections.Generic;

namespace Mimeno.Product.Mobile.Models.Investment
{
    /// <summary>
    /// The fund of a trade: the fund record of the line-up.
    /// </summary>
    public class Fund : FundDto
    {
    }

    /// <summary>
    /// One trade to place: an amount bought (or sold) of a fund.
    /// </summary>
    public class TradeForSave
    {
        public string FundId { get; set; }
        public decimal Amount { get; set; }
        public bool IsSell { get; set; }
    }

    public class SaveTradeResult
    {
        public string TradeId { get; set; }
        public string FundId { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
    }

    public class CancelTradeRequest
    {
        public string InvestmentAccountId { get; set; }
        public string TradeId { get; set; }
    }

    public class CancelTradeResultResponse
    {
        public List<string> CancelledTradeIds { get; set; }
    }

    public class InvestmentSource
    {
        public string InvestmentAccountId { get; set; }
        public string Name { get; set; }
        public decimal Balance { get; set; }
    }

    public class InvestmentAccountDetail
    {
        public string InvestmentAccountId { get; set; }
        public decimal Balance { get; set; }
        public List<FundDto> Funds { get; set; }
    }

    public class GetAvailableFundsResponse
    {
        public List<FundDto> Funds { get; set; }
    }

    public class FundDetailResponse
    {
        public FundWithHistoricalInformation Fund { get; set; }
    }

    public class HistoricalInfo
    {
        public decimal? Return1Yr { get; set; }
        public decimal? Return3Yr { get; set; }
        public decimal? Return5Yr { get; set; }
    }

    public class InvestmentHistoryDto
    {
        public List<HistoryDetailResponse> Items { get; set; }
    }

    public class HistoryDetailResponse
    {
        public string FundId { get; set; }
        public DateTime Date { get; set; }
        public string Description { get; set; }
        public decimal Amount { get; set; }
    }

    public class AutoInvestInfo
    {
        public bool Enabled { get; set; }
        public decimal Threshold { get; set; }
    }

    public class SetAutoInvestInfoRequest
    {
        public string InvestmentAccountId { get; set; }
        public AutoInvestInfo AutoInvestInfo { get; set; }
    }

    public class GetAutoRebalanceInfoResponse
    {
        public bool Enabled { get; set; }
        public string Frequency { get; set; }
    }

    public class SetAutoRebalanceInfoRequest
    {
        public string SubaccountType { get; set; }
        public bool Enabled { get; set; }
        public string Frequency { get; set; }
    }

    public class CashReplenishDto
    {
        public string InvestmentAccountId { get; set; }
        public bool Enabled { get; set; }
        public decimal MinimumCashBalance { get; set; }
    }

    public class CashReplenishDtoResponse
    {
        public CashReplenishDto AutoCashReplenishSettingsModel { get; set; }
    }

    public class SetCashReplenishDto : CashReplenishDto
    {
    }

    public class TargetPortfolioSaveRequest
    {
        public string InvestmentAccountId { get; set; }
        public List<FundDto> Funds { get; set; }
    }

    public class TargetPortfolioResponse
    {
        public bool Success { get; set; }
    }

    public class ProposedRebalanceDto
    {
        public List<TradeForSave> Trades { get; set; }
    }

    public class ProposedRebalanceResponse
    {
        public List<TradeForSave> Trades { get; set; }
    }

    public class PortfolioPerformanceDto
    {
        public decimal StartBalance { get; set; }
        public decimal EndBalance { get; set; }
        public decimal GainLoss { get; set; }
    }

    public class AssetClassDto
    {
        public string AssetClass { get; set; }
        public double Percent { get; set; }
    }

    public class RateOfReturnDto
    {
        public decimal RateOfReturn { get; set; }
    }

    public class ReplacementFundRequest
    {
        public string InvestmentAccountId { get; set; }
        public string FundId { get; set; }
        public string ReplacementFundId { get; set; }
    }

    public class MemberPortfolio
    {
        public string PortfolioId { get; set; }
        public string Name { get; set; }
        public List<FundDto> Funds { get; set; }
    }
}
