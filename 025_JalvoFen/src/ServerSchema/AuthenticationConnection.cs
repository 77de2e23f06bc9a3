/*
 * Describes one sign-in connection: a connection id, an Auth0 domain, client identifiers and
 * connection name, sign-out and public endpoint URLs, and Azure Active Directory entries, each a
 * name with its list of domains.
 */
using System.Collections.Generic;

namespace JalvoFen.ServerSchema
{
    public class AuthenticationConnection
    {
        public string ConnectionId { get; set; }
        public string Auth0Domain { get; set; }
        public string Auth0ClientIdentifier { get; set; }
        public string Auth0OidcClientIdentifier { get; set; }
        public string Auth0OidcConnectTokenClientIdentifier { get; set; }
        public string MelnovoInsightCommonSSOWithMelnovoConnectFrontChannelSignoutUrl { get; set; }
        public string MELNOVOInsightCommonConnectPublicEndpoint { get; set; }
        public string Auth0Connection { get; set; }
        public List<AzureActiveDirectory> ActiveDirectoryList { get; set; }
    }

    public class AzureActiveDirectory
    {
        public string Name { get; set; }
        public List<string> Domains { get; set; }
    }
}
