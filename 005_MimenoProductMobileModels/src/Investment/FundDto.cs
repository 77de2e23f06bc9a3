/*
 * Holds one fund's identifiers, links, return figures, fees, availability flags and holding
 * amounts as plain auto-properties with no logic or validation. Callers fill and read it directly,
 * so until a property is set, strings read null, bools false and numbers zero.
 */
namespace Mimeno.Product.Mobile.Models.Investment
{
    using System;

    public class FundDto
    {
        public string PortfolioId { get; set; }

        public decimal PremiumFundCost { get; set; }

        public string Family { get; set; }

        public string UrlProspectus { get; set; }

        public string UrlResearch { get; set; }

        public DateTime? DateStart { get; set; }

        /// <summary>
        /// Like DateStart and RecentPrice, the return figures are nullable, so a missing figure
        /// stays null instead of reading as 0.
        /// </summary>
        public decimal? StatSinceInception { get; set; }

        public decimal? Stat10Yr { get; set; }

        public decimal? Stat5Yr { get; set; }

        public decimal? Stat3Yr { get; set; }

        public decimal? Stat1Yr { get; set; }

        public string ManagementStyle { get; set; }

        public decimal RecordKeepingFees { get; set; }

        public decimal GrossOER { get; set; }

        public decimal OER { get; set; }

        public decimal? RecentPrice { get; set; }

        public string Symbol { get; set; }

        public string NasdaqSymbol { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The five availability flags are independent bools, and nothing here keeps them
        /// consistent, so any combination can be set.
        /// </summary>
        public bool IsPremium { get; set; }

        public bool IsInvestorChoice { get; set; }

        public bool IsNotYetOpenedForInvestment { get; set; }

        public bool IsClosedForFutureInvestment { get; set; }

        public bool IsClosedForInvestment { get; set; }

        public string FundId { get; set; }

        /// <summary>
        /// Percentages are double while amounts, fees and Shares are decimal, so C# needs an
        /// explicit cast to combine them.
        /// </summary>
        public double DesiredHoldingPercent { get; set; }

        public double CurrentHoldingPercent { get; set; }

        public decimal CurrentHoldingAmount { get; set; }

        public string Category { get; set; }

        public string AssetClass { get; set; }

        public decimal Shares { get; set; }
    }
}
