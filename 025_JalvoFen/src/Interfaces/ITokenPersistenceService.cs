/*
 * Declares synchronous saving and reading of refresh and access tokens, reading of an id token,
 * and deleting each token separately or all through DeleteTokens.
 */
namespace JalvoFen.Interfaces
{
    public interface ITokenPersistenceService
    {
        void SaveRefreshToken(string token);

        void SaveAccessToken(string token);

        string RetrieveRefreshToken();

        string RetrieveAccessToken();

        void DeleteRefreshToken();

        void DeleteAccessToken();

        void DeleteTokens();

        string RetrieveIdToken();

        void DeleteIdToken();
    }
}
