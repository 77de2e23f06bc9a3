/*
 * Carries a fund's identity, availability flags and holding amounts together with a nested
 * HistoricalInfo value, as plain auto-properties with no logic. Compared with FundDto, it adds
 * Classification and HistoricalInfo.
 */
namespace Mimeno.Product.Mobile.Models.Investment
{
    public class FundWithHistoricalInformation
    {
        public string AssetClass { get; set; }

        public string Classification { get; set; }

        public decimal CurrentHoldingAmount { get; set; }

        /// <summary>
        /// As in FundDto, the percentages are double while CurrentHoldingAmount is decimal, so
        /// mixing them needs a cast.
        /// </summary>
        public double CurrentHoldingPercent { get; set; }

        public double DesiredHoldingPercent { get; set; }

        public string FundId { get; set; }

        public bool IsClosedForInvestment { get; set; }

        public bool IsInvestorChoice { get; set; }

        public bool IsPremium { get; set; }

        public string Name { get; set; }

        public string NasdaqSymbol { get; set; }

        public string Symbol { get; set; }

        public HistoricalInfo HistoricalInfo { get; set; }
    }
}
