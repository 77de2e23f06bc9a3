/*
 * Declares no members, so an instance carries only its presence and type.
 */
namespace Mimeno.Product.Mobile.Models.Profile
{
    public class ExternalRetirementBalanceLineItems
    {
    }
}
