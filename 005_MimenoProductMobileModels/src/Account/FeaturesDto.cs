/*
 * Carries a flat set of boolean feature switches with no logic of its own. Any flag that is never
 * set stays false.
 */
namespace Mimeno.Product.Mobile.Models.Account
{
    public class FeaturesDto
    {
        public bool AllowPayFromAnyAccount { get; set; }
        public bool AllowMemberServicesChat { get; set; }
        public bool AllowProviderPayments { get; set; }
        public bool AllowAdvisor { get; set; }
        /// <summary>
        /// The flags mix wordings: false here and on the skip and prohibit flags means no limit,
        /// not feature off.
        /// </summary>
        public bool RestrictAutoPilot { get; set; }
        public bool AllowPublicSiteAccess { get; set; }
        public bool SkipFirstTimeLoginForSsoToMobileApp { get; set; }
        public bool SkipFirstTimeLoginForSsoToWeb { get; set; }
        public bool AllowMemberContributions { get; set; }
        public bool AllowAutoInvesting { get; set; }
        public bool AllowInvestments { get; set; }
        public bool AllowKnowledgeBase { get; set; }
        public bool ShowInvestmentEducationLinks { get; set; }
        public bool ProhibitCurrentYearContributions { get; set; }
    }
}
