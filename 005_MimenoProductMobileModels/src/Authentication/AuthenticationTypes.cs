namespace Mimeno.Product.Mobile.Models.Authentication
{
    public class AppVersionDto
    {
        public string Version { get; set; }
    }

    public class MobileOSVersionDto
    {
        public bool UpdateAvailable { get; set; }
        public bool UpdateRequired { get; set; }
    }

    public class AppIdentityResult
    {
        public bool Enabled { get; set; }
    }
}

namespace Mimeno.Product.Mobile.Models.Authentication.AuthResponseDto
{
    /// <summary>
    /// Answer of the sign-in calls.
    /// </summary>
    public class AuthResponse
    {
        public bool Success { get; set; }
        public string MemberId { get; set; }
        public string Message { get; set; }
    }
}
