/*
 * Declares no members and holds no data; the coverage types reference it only as a nested
 * property.
 */
namespace Mimeno.Product.Mobile.Models.Profile
{
    public class ExternalRetirementBalanceValues
    {
    }
}
