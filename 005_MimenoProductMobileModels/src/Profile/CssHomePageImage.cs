/*
 * Pairs one setting string with its value; both are null until assigned.
 */
namespace Mimeno.Product.Mobile.Models.Profile
{
    public class CssHomePageImage
    {
        public string Setting { get; set; }
        public string Value { get; set; }
    }
}
