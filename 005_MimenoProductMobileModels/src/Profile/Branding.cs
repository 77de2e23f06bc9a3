/*
 * Holds branding settings for display: a numeric id, colour strings for header and widget parts,
 * and logo, link, placement and disclaimer values.
 */
namespace Mimeno.Product.Mobile.Models.Profile
{
    public class Branding
    {
        public int BrandingId { get; set; }
        public string HeaderBackgroundColor { get; set; }
        public string HeaderBottomColor { get; set; }
        public string WidgetHeaderColor { get; set; }
        public string WidgetHoverColor { get; set; }
        /// <summary>
        /// Logo, URL and placement members are typed object, so they accept any value, and a reader
        /// must check the runtime type before using one as a string.
        /// </summary>
        public object HeaderLeftLogo { get; set; }
        public object HeaderLeftLogoUrl { get; set; }
        public object HeaderRightLogo { get; set; }
        public object HeaderRightLogoUrl { get; set; }
        public string HeaderTextColor { get; set; }
        public object ShowcaseUrl { get; set; }
        public string InvestmentsLegalDisclaimer { get; set; }
        public string InvestmentsLegalDisclaimerLandingPage { get; set; }
        public object CobrandLogo { get; set; }
        public object UnifiedLogoType { get; set; }
        public object FooterLogoText { get; set; }
        public object SYDEVIKLogoPlacement { get; set; }
    }
}
