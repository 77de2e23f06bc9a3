/*
 * Wraps a single AutoInvestInfo value as a response with no other fields.
 */
namespace Mimeno.Product.Mobile.Models.Investment
{
    public class GetAutoInvestInfoResponse
    {
        public AutoInvestInfo AutoInvestInfo { get; set; }
    }
}
