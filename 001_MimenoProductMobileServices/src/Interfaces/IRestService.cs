using System.Net.Http;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Services.Account;
using Mimeno.Product.Mobile.Services.Messages;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    /// <summary>
    /// The one HTTP gateway every service calls. apiServiceUrl is the path prefix put before the
    /// resource ("/api/" by default); xCsrfToken is sent as the RequestVerificationToken header.
    /// </summary>
    public interface IRestService
    {
        double LastApiCall { get; }
        Task<System.Net.Http.HttpResponseMessage> LoginAsync(string resource, object payload, string url = "/api/");
        Task<System.Net.Http.HttpResponseMessage> LogoutAsync(string resource, string url = "/api/");
        Task<System.Net.Http.HttpResponseMessage> GetAsync(string resource, string url = "/api/");
        Task<T> GetAsync<T>(string resource, bool useSerializer = true, string apiServiceUrl = "/api/", bool isBackendApi = true) where T : class;
        Task<HttpResponseMessage<T>> PostAsync<T>(string resource, T payload, bool useSerializer = true, string xCsrfToken = null, string apiServiceUrl = "/api/", bool isBackendApi = true) where T : class;
        Task<HttpResponseMessage<T>> PostAsync<T>(string resource, object payload, string apiServiceUrl = "/api/", bool useSerializer = true, bool saveCookies = false, string xCsrfToken = null, bool isBackendApi = true, string endPointReplaceContains = null) where T : class;
        Task<HttpResponseMessage<T>> PostImageAsync<T>(string resource, MultipartFormDataContent payload, string url = "/api/") where T : class;
        Task<HttpResponseMessage<T>> PutAsync<T>(string resource, T payload, string xCsrfToken = null, string apiServiceUrl = "/api/");
        Task<System.Net.Http.HttpResponseMessage> PutAsync(string resource, object payload, string url = "/api/");
        Task<System.Net.Http.HttpResponseMessage> DeleteAsync(string resource, string url = "/api/");
        Task<HttpResponseMessage<T>> DeleteAsync<T>(string resource, T payload, bool useSerializer = true, string xCsrfToken = null, string apiServiceUrl = "/api/", bool isBackendApi = true) where T : class;
        Task<bool> RefreshTokenAsync(bool refreshApiClock);
        Task<string> GetSsoLinkAsync(SSOLinkRequest payload);
    }
}
