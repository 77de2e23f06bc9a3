/*
 * Supplies contact and help details as fixed values built in memory, so no request is made.
 */
using Mimeno.Product.Mobile.Models.Account;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Services.Interfaces;

namespace Mimeno.Product.Mobile.Services.Profile
{
    public class BrandingService : IBrandingService
    {
        /// <summary>
        /// Returns a <see cref="BrandingDto"/> with the contact and help details.
        /// </summary>
        /// <returns>BrandingDto.</returns>
        public Task<BrandingDto> GetBrandingAsync()
        {
            var branding = new BrandingDto
            {
                ContactUsPhoneNumber = "5555550100",
                KnowledgeBaseUrl = "https://answers.example/",
                ContactUsEmailAddress = "mobilehelp@support.example"
            };

            // Task.FromResult meets the async interface without any awaiting, and each call builds
            // a new instance.
            return Task.FromResult(branding);
        }
    }
}
