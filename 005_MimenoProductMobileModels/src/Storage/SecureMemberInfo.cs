/*
 * Holds a member's username and password with flags for biometric prompting, remembering the
 * device, completed MFA and skipping the scanning intro.
 */
using Newtonsoft.Json;

namespace Mimeno.Product.Mobile.Models.Storage
{
    public class SecureMemberInfo
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public bool HasPromptedBiometrics { get; set; }
        public bool RememberDevice { get; set; }
        public bool MFAComplete { get; set; }
        public bool SkipScanningIntro { get; set; }
    }
}
