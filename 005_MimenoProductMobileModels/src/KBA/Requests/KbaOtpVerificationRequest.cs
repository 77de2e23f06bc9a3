/*
 * Wraps the single code string submitted for verification.
 */
namespace Mimeno.Product.Mobile.Models.KBA.Requests
{
    public class KbaOtpVerificationRequest
    {
        public string KbaOtpCode {get; set; }
    }
}
