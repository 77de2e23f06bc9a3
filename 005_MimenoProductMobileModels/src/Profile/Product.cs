/*
 * Holds the product record nested in CurrentCoverage and CurrentOrFutureCoverage, with the same
 * members as CurrentProduct and CurrentOrFutureProduct. The types are unrelated, so moving data
 * between them means copying each property.
 */
using System.Collections.Generic;

namespace Mimeno.Product.Mobile.Models.Profile
{
    public class Product
    {
        public string Feature_DisplayThemeVersion { get; set; }
        public string ProfileMenuText { get; set; }
        public string ProductId { get; set; }
        /// <summary>
        /// Only id strings are held for the partner and the cobrand logo; no partner or logo object
        /// is stored here.
        /// </summary>
        public string Partner_ObjectId { get; set; }
        public string LogoutMenuText { get; set; }
        public string HomeMenuText { get; set; }
        public string HomeMenuLink { get; set; }
        public string SYDEVIKLogoPlacement { get; set; }
        public string ExternalLinkDescription { get; set; }
        /// <summary>
        /// Menu strings come in text and link pairs, such as HomeMenuText with HomeMenuLink; each
        /// member is set on its own and may be null.
        /// </summary>
        public string CobrandImageUrl { get; set; }
        public string ProfileMenuLink { get; set; }
        public string LogoutMenuLink { get; set; }
        public string CobrandUrl { get; set; }
        public string ExternalLinkUrl { get; set; }
        public bool Feature_AllowAdvisor { get; set; }
        public string FooterLogoText { get; set; }
        public string FormsAndDocsMenuText { get; set; }
        public bool UnifiedLogoType { get; set; }
        public string CobrandLogo_ObjectId { get; set; }
        public string FormsAndDocsMenuLink { get; set; }
        public Feature Feature { get; set; }
        public bool HasTools { get; set; }
        public bool HasTemporaryObjectId { get; set; }
        public bool Active { get; set; }
        public string ClickAgreementVersion { get; set; }
        /// <summary>
        /// ProductFees holds the employer-pays and employee-pays schedule ids along with the
        /// schedule list and a separate id list.
        /// </summary>
        public ProductFees ProductFees { get; set; }
        public bool Feature_AllowMemberServicesChat { get; set; }
        public bool ShowcaseOptimizer { get; set; }
        public bool Feature_EnableNewSubstantiationProcess { get; set; }
        public bool Feature_AllowKnowledgeBase { get; set; }
        public bool Feature_ShowInvestmentEducationLinks { get; set; }
        public bool Feature_AllowAutoInvest { get; set; }
        public bool Feature_AllowIntercomChat { get; set; }
        public bool Feature_PlumHelpCenter { get; set; }
        public string Feature_IntercomChatSegment { get; set; }
        /// <summary>
        /// ProductName and ProductId are separate strings, and neither is derived from the other.
        /// </summary>
        public string ProductName { get; set; }
        public CustomPortalSettings CustomPortalSettings { get; set; }
        public List<string> QuickStatList { get; set; }

    }
}
