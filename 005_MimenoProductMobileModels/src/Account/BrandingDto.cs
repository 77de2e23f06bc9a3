/*
 * Plain holder for contact and help-link strings that fills IBranding; nothing is checked and
 * unset values stay null.
 */
namespace Mimeno.Product.Mobile.Models.Account
{
    public class BrandingDto : IBranding
    {
        public string ContactUsPhoneNumber { get; set; }
        public string KnowledgeBaseUrl { get; set; }
        public string ContactUsEmailAddress { get; set; }
    }
}
