/*
 * Wraps one CssHomePageImage setting-value pair for portal settings; it is null until assigned.
 */
namespace Mimeno.Product.Mobile.Models.Profile
{
    public class CustomPortalSettings
    {
        public CssHomePageImage CssHomePageImage { get; set; }
    }
}
