/*
 * Declares parsing an access token string into an AccessTokenHolder.
 */
namespace JalvoFen.Interfaces
{
    public interface ITokenParsingService
    {
        AccessTokenHolder ParseAccessToken(string accessToken);
    }
}
