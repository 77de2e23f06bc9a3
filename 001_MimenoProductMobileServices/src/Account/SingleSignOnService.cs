/*
 * Builds single sign-on requests and hands them to IRestService. A knowledge-base login is posted
 * to the authentication endpoint, and a Wealthview link request is passed on to GetSsoLinkAsync;
 * each method returns a link string.
 */
using Mimeno.Product.Mobile.Services.Interfaces;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.Account
{
    public class SingleSignOnService : ISingleSignOnService
    {
        private readonly IRestService _restService;

        public SingleSignOnService(IRestService restService)
        {
            _restService = restService;
        }

        public async Task<string> GetKbSsoLinkAsync(string memberId)
        {
            // The login id wraps the member id in a fixed prefix and suffix, so member 12345
            // becomes "l_12345_00", and the destination is left empty.
            var ssoRequest = new KBSingleSignOnRequest
            {
                LoginId = $"l_{memberId}_00",
                DestinationUrl = string.Empty
            };

            var result = await _restService.PostAsync<string>("authentication/KnowledgeBaseLogin",
                ssoRequest, endPointReplaceContains: "/api/");

            // Only Data is returned, so any other information on the post result is not passed to
            // the caller.
            return result.Data;
        }

        public async Task<string> GetWealthviewSsoAsync(string destinationUrl)
        {
            var ssoRequest = new SSOLinkRequest()
            {
                DestinationUrl = destinationUrl
            };

            var result = await _restService.GetSsoLinkAsync(ssoRequest);

            return result;
        }
    }

    public class SSOLinkRequest
    {
        public string DestinationUrl { get; set; }
    }

    public class KBSingleSignOnRequest
    {
        public string LoginId { get; set; }

        public string DestinationUrl { get; set; }
    }
}
