namespace Mimeno.Product.Mobile.Models
{
    /// <summary>
    /// Sign-in body of LoginAuthenticate; an empty one is posted on logout.
    /// </summary>
    public class Credentials
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// Sign-in body of LoginAuthenticateWithToken.
    /// </summary>
    public class LoginToken
    {
        public string Token { get; set; }
    }

    public class ForgotPasswordRequest
    {
        public string Username { get; set; }
    }
}
