/*
 * Holds a product's feature settings: four numbered external links with descriptions, several
 * strings, boolean allow and has flags, and an integer investment threshold.
 */
namespace Mimeno.Product.Mobile.Models.Profile
{
    public class Feature
    {
        /// <summary>
        /// Links are numbered 1 to 4, and each ExternalURLn pairs with ExternalURLnDescription by
        /// number; the class does not check that both members of a pair are set.
        /// </summary>
        public string ExternalURL1Description { get; set; }
        public string ExternalURL2Description { get; set; }
        public string ExternalURL3Description { get; set; }
        public string ExternalURL4Description { get; set; }
        public string ExternalURL1 { get; set; }
        public string ExternalURL2 { get; set; }
        public string ExternalURL3 { get; set; }
        public string ExternalURL4 { get; set; }
        public string RxTools_Value { get; set; }
        public string DocumentCategory { get; set; }
        public string CardPurse { get; set; }
        /// <summary>
        /// Bool flags default to false, so a Feature built without them has every option off.
        /// </summary>
        public bool AllowAutomaticReimbursements { get; set; }
        public bool AllowInvestments { get; set; }
        public bool AllowFusion { get; set; }
        public bool AllowChecks { get; set; }
        public bool AllowCreditLines { get; set; }
        public bool AllowAdvisor { get; set; }
        public bool AllowPayFromAnyAccount { get; set; }
        public bool AllowProviderPayments { get; set; }
        public bool AdvisoryServices { get; set; }
        public bool HasMSA { get; set; }
        public bool HasClaimIntegration { get; set; }
        public bool HideInsuranceInfo { get; set; }
        public string DisplayThemeVersion { get; set; }
        public bool NoCustomBrandingOnInvestmentPages { get; set; }
        public string SiteMapOverride { get; set; }
        public string ContactOverride { get; set; }
        /// <summary>
        /// It is an int, so it cannot store a fractional amount, and it reads 0 when unset.
        /// </summary>
        public int InvestmentThreshold { get; set; }
        public bool RestrictAutopilot { get; set; }
        public bool MinHSAFeeCashPlusInvestments { get; set; }
        public bool AllowPartnerLevelIdentifierMasking { get; set; }
    }
}
