/*
 * Gathers a member's profile into one object: identity and login values, flags, coverage records,
 * agreements, balances, and product and branding data. Coverage and product each appear twice, as
 * current and as current-or-future nested types. The Product string is separate from the Product
 * objects inside those coverage types. Each member is an independent auto-property, and the class
 * links none of them.
 */
using System;
using System.Collections.Generic;

namespace Mimeno.Product.Mobile.Models.Profile
{
    public class ExtendedMemberData
    {

        /// <summary>
        /// Cip flags, CipStatus and RequiresCipVerification are stored separately; the class does
        /// not derive one from another.
        /// </summary>
        public bool Cip2ndChance { get; set; }
        public bool CipFailedShowed { get; set; }
        public bool CipNotPassedShown { get; set; }
        public List<string> Partners { get; set; }


        /// <summary>
        /// Members typed object, such as EnrollmentPartnerId, CashCardCoverage and SsoData, accept
        /// any value, so a reader must test the runtime type before use.
        /// </summary>
        public object EnrollmentPartnerId { get; set; }
        public List<string> ActiveProductIDs { get; set; }
        public string CurrentMasterPage { get; set; }
        public object CurrentSiteMapProvider { get; set; }
        public string CurrentTheme { get; set; }
        public string DisplayEntityId { get; set; }
        public string EntityId { get; set; }
        public string EntityType { get; set; }
        public string FullName { get; set; }
        public bool IsSSO { get; set; }
        public string LoginEntityId { get; set; }
        public string LoginEntityType { get; set; }
        public string PrivacyPolicyURL { get; set; }
        public string MemberId { get; set; }
        public string MemberLoginId { get; set; }
        public string DisplayMemberId { get; set; }
        public bool HasDebitCard { get; set; }
        public bool HasRA_DebitCard { get; set; }
        public bool NoClaimIntegration { get; set; }
        public bool HideNonManualClaims { get; set; }
        public CurrentCoverage CurrentCoverage { get; set; }
        public object CashCardCoverage { get; set; }
        public CurrentOrFutureCoverage CurrentOrFutureCoverage { get; set; }
        public object CurrentFutureOrPastCoverage { get; set; }
        /// <summary>
        /// DateTime members are not nullable, so FirstLoginDate, FreezeDate and BirthDate read
        /// DateTime.MinValue when never set, and a check for absence has to compare against that
        /// value.
        /// </summary>
        public DateTime FirstLoginDate { get; set; }
        /// <summary>
        /// RequestFlags and LogoPlacement are plain ints, and the class defines no named values for
        /// them.
        /// </summary>
        public int RequestFlags { get; set; }
        public List<Agreement> Agreements { get; set; }
        /// <summary>
        /// HSABalance is a double, so it may not hold cents exactly; for example, 0.1 + 0.2 gives
        /// 0.30000000000000004.
        /// </summary>
        public double HSABalance { get; set; }
        public CurrentPlan CurrentPlan { get; set; }
        public int CipStatus { get; set; }
        public DateTime FreezeDate { get; set; }
        public string FreezeReason { get; set; }
        public string ContactPhoneNumber { get; set; }
        public string SubAccountId { get; set; }
        public string AvailableRateSchedules { get; set; }
        public string CurrentRateSchedule { get; set; }
        public bool RequiresCipVerification { get; set; }
        public bool HadReimbursementAccount { get; set; }
        public object RAEmployerId { get; set; }
        public string Product { get; set; }
        public string Employer { get; set; }
        public string CustomBrandingLogo { get; set; }
        public string CustomBrandingUrl { get; set; }
        public string ExternalLinkUrl { get; set; }
        public string ExternalLinkDescription { get; set; }
        public int LogoPlacement { get; set; }
        public string FooterLogoText { get; set; }
        public CurrentOrFutureProduct CurrentOrFutureProduct { get; set; }
        /// <summary>
        /// Nested objects such as CurrentProduct, CurrentCoverage and Branding are null until set,
        /// so a chain like CurrentProduct.Feature.AllowInvestments needs a check at each step.
        /// </summary>
        public CurrentProduct CurrentProduct { get; set; }
        public bool IsDependent { get; set; }
        public object SsoData { get; set; }
        public string Ssn { get; set; }
        public object UserId { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public DateTime BirthDate { get; set; }
        public string ZipCode { get; set; }
        public object EOID { get; set; }
        public Branding Branding { get; set; }
        public object CustomBrandingProductId { get; set; }
        public string CustomHeaderBackground { get; set; }
        public string DefaultPartnerId { get; set; }
        public string DisplayId { get; set; }
        public string DisplayName { get; set; }
        public string EffectiveSiteMapProvider { get; set; }
    }
}
