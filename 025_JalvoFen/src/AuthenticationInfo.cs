/*
 * Settable holder for an authentication connection id, access and refresh tokens, and the
 * authentication result.
 */
namespace JalvoFen
{
    public class AuthenticationInfo
    {
        public string AuthenticationConnectionId { get; set; }
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public AuthenticationResult AuthenticationResult { get; set; }
    }
}
