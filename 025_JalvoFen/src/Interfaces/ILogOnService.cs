/*
 * Declares the sign-in contract: UserLoggedIn and UserLoggedOff events, the logged-in email and
 * state, retrieval of an access token with or without consent, a forced refresh-token update, and
 * LogOff. Authenticate takes credentials and a list of connections and returns a collection of
 * AuthenticationInfo. FindAuthenticatedRegion takes such results with a list of regions and
 * returns a RegionInformation collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using JalvoFen.ServerSchema;

namespace JalvoFen.Interfaces
{
    public interface ILogOnService
    {
        event EventHandler<UserLoggedInEventArgs> UserLoggedIn;

        event EventHandler UserLoggedOff;

        string LoggedInUserEmail { get; }

        bool IsUserLoggedIn();

        Task<string> RetrieveAccessToken();

        Task<string> RetrieveAccessTokenWithoutConsent();

        Task ForceUpdateRefreshToken();

        void LogOff();

        /// <summary>
        /// Takes one user name and password plus the auth0DomainName, auth0ClientIdentification and
        /// auth0Connection strings, and yields a single AuthenticationInfo.
        /// </summary>
        Task<AuthenticationInfo> RetrieveTokens(string userName, string password, string auth0DomainName,
            string auth0ClientIdentification, string auth0Connection);

        Task<Collection<RegionInformation>> FindAuthenticatedRegion(IEnumerable<AuthenticationInfo> authenticationInfos,
            IEnumerable<RegionInformation> regions);

        /// <summary>
        /// A region lookup variant that takes an id token string in place of AuthenticationInfo
        /// results.
        /// </summary>
        Task<Collection<RegionInformation>> FindAuthenticatedRegionForUsers(IEnumerable<RegionInformation> regions, string idToken);

		Task<Collection<AuthenticationInfo>> Authenticate(string userName, string password, IEnumerable<AuthenticationConnection> authenticationConnections);
    }
}
