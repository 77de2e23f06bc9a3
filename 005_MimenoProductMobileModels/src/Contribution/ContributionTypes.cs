using System;
using System.Collections.Generic;

namespace Mimeno.Product.Mobile.Models.Contribution
{
    /// <summary>
    /// Sent as its number (contribution/ContributionTaxYearInfo/{n}).
    /// </summary>
    public enum ContributionSubaccountType
    {
        HSA = 1,
        MSA = 2
    }

    public class ContributionInfoDto
    {
        public int Year { get; set; }
        public decimal TotalContributions { get; set; }
        public List<OneTimeContributionDto> Contributions { get; set; }
    }

    public class OneTimeContributionDto
    {
        public decimal Amount { get; set; }
        public int TaxYear { get; set; }
        public DateTime Date { get; set; }
        public string PaymentAuthorizationId { get; set; }
    }

    public class RecurringContributionDto
    {
        public decimal Amount { get; set; }
        public string Frequency { get; set; }
        public DateTime StartDate { get; set; }
        public string PaymentAuthorizationId { get; set; }
    }

    public class ContributionTaxYearInfo
    {
        public int TaxYear { get; set; }
        public decimal Limit { get; set; }
        public decimal Contributed { get; set; }
    }

    public class ProjectedContributionInfo
    {
        public decimal ProjectedAmount { get; set; }
    }
}
