/*
 * Sends the app's HTTP requests through one HttpClient bound to a cookie-holding handler. Each
 * path is a prefix joined to a resource, built as a relative URI and resolved against the ApiUrl
 * setting. Methods return either the raw response or a wrapper whose Data holds the JSON reply
 * deserialized as T. Most calls are timed with a fresh PerformanceService and, after success,
 * stamp the shared static ApiCalled clock that LastApiCall reads. The constructor restores a
 * stored device-token cookie for the saved member, and the cookie-saving PostAsync overload writes
 * the current one back to secure storage, so the two form a round trip across app starts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models;
using Mimeno.Product.Mobile.Services.Account;
using Mimeno.Product.Mobile.Services.Interfaces;
using Mimeno.Product.Mobile.Services.Messages;
using FreshTinyIoC;
using Newtonsoft.Json;

namespace Mimeno.Product.Mobile.Services.Core
{
    /// <summary>
    /// Shared HTTP gateway for the app's services. Every call goes through one HttpClient whose
    /// handler owns the cookie jar, so session and device cookies persist between calls.
    /// The site and the back-end API share ApiUrl, so isBackendApi selects no other host.
    /// </summary>
    public class RestService : IRestService
    {
        /// <summary>
        /// Not readonly only because HttpClientCheck may assign it. Otherwise it is built once in
        /// the constructor and reused by every request.
        /// </summary>
        private HttpClient _client;
        /// <summary>
        /// Cookies the server sets arrive here through the handler and are sent back on later
        /// requests to the same host. The device-token cookie is copied between this jar and secure
        /// storage by the two cookie helpers at the end of the class.
        /// </summary>
        private CookieContainer _cookieJar;
        private readonly HttpClientHandler _clientHandler;
        private readonly ISecureStorageService _secureStorage;
        /// <summary>
        /// Prefixes the storage key of the device-token cookie, so member 42 uses the key
        /// 42_DeviceTokenCookie. It is empty if nothing was stored at construction, and
        /// SaveCookiesInCookieJar re-reads it while it is still blank.
        /// </summary>
        private string _memberId;
        private readonly Uri _environmentUri;
        private const string MemberId = "MemberId";
        private const string DeviceTokenCookieKey = "DeviceTokenCookie";
        private const string MfaVerified = "MfaVerified";
        private const string DeviceTokenCookieName = "deviceToken";
        /// <summary>
        /// Static, so one value is shared by every RestService instance. It starts when the type is
        /// initialized and is reset to the current time after most successful calls.
        /// </summary>
        private static DateTime ApiCalled = DateTime.Now;
        /// <summary>
        /// Fractional minutes since ApiCalled: 90 seconds after the last stamped call this returns
        /// 1.5.
        /// </summary>
        public double LastApiCall => (DateTime.Now - ApiCalled).TotalMinutes;
        /// <summary>
        /// Reused by the stream-reading branches. The string-reading branches call JsonConvert
        /// instead.
        /// </summary>
        private readonly JsonSerializer _serializer = new JsonSerializer();

        public RestService()
        {
            _clientHandler = new HttpClientHandler();
            _cookieJar = new CookieContainer();
            // Attaching the jar to the handler is what makes requests sent through _client collect
            // and send cookies.
            _clientHandler.CookieContainer = _cookieJar;
            // The handler decompresses GZip replies, so the readers below always receive plain
            // JSON text.
            _clientHandler.AutomaticDecompression = DecompressionMethods.GZip;
            _secureStorage = FreshTinyIoCContainer.Current.Resolve<ISecureStorageService>();
            // Blocks on the asynchronous storage read. A missing value becomes an empty string.
            _memberId = _secureStorage.GetAsync(MemberId).Result ?? string.Empty;
            _client = new HttpClient(_clientHandler);
            // ApiUrl must parse as an absolute URI. Every relative path below starts with a slash,
            // so it keeps only the scheme, host and port of this base and replaces any path it
            // has.
            _environmentUri = new Uri(AppSettingsManager.Settings["ApiUrl"]);
            _client.BaseAddress = _environmentUri;
            // Runs last because it needs both _memberId, for the storage key, and _environmentUri,
            // for the cookie's scope.
            GetCookiesFromCookieJar();
        }

        /// <summary>
        /// Posts the payload as JSON, so resource x with the default prefix goes to /api/x. Success
        /// is stamped on the clock and the raw response is returned. Failure records an analytics
        /// event and rethrows.
        /// </summary>
        public async Task<System.Net.Http.HttpResponseMessage> LoginAsync(string resource, object payload, string url = "/api/")
        {
            // Creates a client only if _client is null, before the first use below.
            HttpClientCheck();
            var performanceService = new PerformanceService();
            var uri = new Uri(url + resource, UriKind.Relative);
            var content = JsonConvert.SerializeObject(payload);
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = uri,
                Content = new StringContent(content, Encoding.UTF8, "application/json"),
            };


            // Placeholder status. Every failure path rethrows, so it is never returned, but it is
            // what the analytics event reads if SendAsync itself throws before assigning result.
            var result = new System.Net.Http.HttpResponseMessage();
            result.StatusCode = System.Net.HttpStatusCode.InternalServerError;
            try
            {
                performanceService.StartTimer(uri.OriginalString);
                result = await _client.SendAsync(request);
                result.EnsureSuccessStatusCode();
                performanceService.EndTimer(uri.OriginalString);
            }
            catch (Exception e)
            {
                // The event is recorded before the bare throw, so the caller still receives the
                // original exception and stack trace.
                Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Failed Login", new Dictionary<string, string> { { "Response Content", result.Content?.ToString() ?? "" } });
                performanceService.EndTimer(uri.OriginalString);
                throw;
            }
            // Reached only after EnsureSuccessStatusCode passes, so a failed login leaves the
            // clock unchanged.
            ApiCalled = DateTime.Now;
            return result;
        }
        /// <summary>
        /// Posts a newly constructed Credentials object as JSON and returns the response. It throws
        /// on a non-success status, is not timed and does not stamp ApiCalled.
        /// </summary>
        public async Task<System.Net.Http.HttpResponseMessage> LogoutAsync(string resource, string url = "/api/")
        {
            var content = JsonConvert.SerializeObject(new Credentials());
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = new Uri(url + resource, UriKind.Relative),
                Content = new StringContent(content, Encoding.UTF8, "application/json"),
            };

            var result = new HttpResponseMessage();
            result.StatusCode = HttpStatusCode.InternalServerError;
            var response = await _client.SendAsync(request);
            response.EnsureSuccessStatusCode();
            return response;
        }
        /// <summary>
        /// Returns the raw response and throws on a non-success status.
        /// </summary>
        public async Task<System.Net.Http.HttpResponseMessage> GetAsync(string resource, string url = "/api/")
        {
            // A new timer object per call, with start and end keyed by the same path string.
            var performanceService = new PerformanceService();
            var uri = new Uri(url + resource, UriKind.Relative);
            var result = new System.Net.Http.HttpResponseMessage();
            result.StatusCode = System.Net.HttpStatusCode.InternalServerError;
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Get,
                RequestUri = uri,
            };

            try
            {
                performanceService.StartTimer(uri.OriginalString);
                result = await _client.SendAsync(request);
                result.EnsureSuccessStatusCode();
                performanceService.EndTimer(uri.OriginalString);
            }
            catch (Exception e)
            {
                performanceService.EndTimer(uri.OriginalString);
                throw;
            }
            ApiCalled = DateTime.Now;
            return result;
        }
        /// <summary>
        /// Called here only by RefreshTokenAsync. It throws on a non-success status, otherwise
        /// discards the body and returns true. With refreshApiClock false, a successful call leaves
        /// ApiCalled, and so LastApiCall, unchanged.
        /// </summary>
        private async Task<bool> GetAsync(string resource, bool useSerializer = true, string url = "/api/", bool refreshApiClock = true)
        {
            var performanceService = new PerformanceService();
            var uri = new Uri(url + resource, UriKind.Relative);
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Get,
                RequestUri = uri,
            };

            var result = new System.Net.Http.HttpResponseMessage();
            result.StatusCode = System.Net.HttpStatusCode.InternalServerError;
            try
            {
                performanceService.StartTimer(uri.OriginalString);
                var response = await _client.SendAsync(request);
                response.EnsureSuccessStatusCode();
                performanceService.EndTimer(uri.OriginalString);
            }
            catch (Exception)
            {
                performanceService.EndTimer(uri.OriginalString);
                throw;
            }

            if (refreshApiClock)
            {
                ApiCalled = DateTime.Now;
            }
            return true;
        }
        /// <summary>
        /// Throws on a non-success status before any body is read, then deserializes the body as T.
        /// </summary>
        public async Task<T> GetAsync<T>(string resource, bool useSerializer = true, string apiServiceUrl = "/api/", bool isBackendApi = true) where T : class
        {
            var performanceService = new PerformanceService();
            var uri = new Uri(apiServiceUrl + resource, UriKind.Relative);
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Get,
                RequestUri = uri,
            };
            var response = new System.Net.Http.HttpResponseMessage();
            response.StatusCode = System.Net.HttpStatusCode.InternalServerError;
            try
            {
                performanceService.StartTimer(uri.OriginalString);
                response = await _client.SendAsync(request);
                response.EnsureSuccessStatusCode();
                performanceService.EndTimer(uri.OriginalString);
            }
            catch (Exception e)
            {
                performanceService.EndTimer(uri.OriginalString);
                throw;
            }
            ApiCalled = DateTime.Now;
            // False reads the whole body into one string and parses it. True streams the body
            // through the shared serializer without building that string.
            if (!useSerializer)
            {
                var result = await response.Content.ReadAsStringAsync();
                return JsonConvert.DeserializeObject<T>(result);
            }
            else
            {
                using Stream stream = await response.Content.ReadAsStreamAsync();
                // The using declarations dispose the reader chain and the stream when the method
                // returns, after Deserialize has finished.
                using var streamReader = new StreamReader(stream);
                using var jsonTextReader = new JsonTextReader(streamReader);
                return _serializer.Deserialize<T>(jsonTextReader);
            }
        }

        /// <summary>
        /// Payload and reply share the type T. A call whose third argument is a bool binds here,
        /// and one whose third argument is a string binds to the overload below.
        /// </summary>
        public async Task<HttpResponseMessage<T>> PostAsync<T>(string resource, T payload, bool useSerializer = true, string xCsrfToken = null, string apiServiceUrl = "/api/", bool isBackendApi = true) where T : class
        {
            var performanceService = new PerformanceService();
            var uri = new Uri(apiServiceUrl + resource, UriKind.Relative);
            var response = new System.Net.Http.HttpResponseMessage();
            response.StatusCode = System.Net.HttpStatusCode.InternalServerError;

            var content = JsonConvert.SerializeObject(payload);
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = uri,
                Content = new StringContent(content, Encoding.UTF8, "application/json")
            };
            // A non-blank token is sent as the RequestVerificationToken header. A null or blank
            // token adds no header.
            if (!string.IsNullOrWhiteSpace(xCsrfToken))
            {
                request.Headers.Add("RequestVerificationToken", xCsrfToken);
            }

            try
            {
                performanceService.StartTimer(uri.OriginalString);
                response = await _client.SendAsync(request);
                response.EnsureSuccessStatusCode();
                performanceService.EndTimer(uri.OriginalString);
            }
            catch (Exception)
            {
                performanceService.EndTimer(uri.OriginalString);
                throw;
            }
            ApiCalled = DateTime.Now;
            if (!useSerializer)
            {
                var result = await response.Content.ReadAsStringAsync();
                var newResult = new HttpResponseMessage<T>(response);
                // An empty or whitespace body leaves Data at its default instead of being handed
                // to the parser.
                if (!string.IsNullOrWhiteSpace(result))
                {
                    newResult.Data = JsonConvert.DeserializeObject<T>(result);
                }

                return newResult;
            }
            else
            {
                HttpResponseMessage<T> streamResponse = new HttpResponseMessage<T>(response);

                // Reading is skipped only when Content is null. A present but empty body still
                // goes to the serializer.
                if (streamResponse.Response.Content != null)
                {
                    using Stream stream = await streamResponse.Response.Content.ReadAsStreamAsync();
                    using var streamReader = new StreamReader(stream);
                    using var jsonTextReader = new JsonTextReader(streamReader);
                    T dataResult = _serializer.Deserialize<T>(jsonTextReader);
                    streamResponse.Data = dataResult;
                }

                return streamResponse;
            }
        }
        /// <summary>
        /// The payload is typed object, so T names only the reply type and must be written
        /// explicitly at the call site. Only this overload can rewrite the path and save cookies.
        /// </summary>
        public async Task<HttpResponseMessage<T>> PostAsync<T>(string resource, object payload, string apiServiceUrl = "/api/", bool useSerializer = true, bool saveCookies = false, string xCsrfToken = null, bool isBackendApi = true, string endPointReplaceContains = null) where T : class
        {
            var performanceService = new PerformanceService();
            // endPointReplaceContains takes that part out of the path, e.g. "/api/" sends the call to the site root.
            var path = string.IsNullOrEmpty(endPointReplaceContains) ? apiServiceUrl + resource : (apiServiceUrl + resource).Replace(endPointReplaceContains, "/");
            // Replace acts on every occurrence in the joined path, not just the leading prefix, so
            // matching text inside the resource is rewritten too.
            var uri = new Uri(path, UriKind.Relative);

            var content = JsonConvert.SerializeObject(payload);
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = uri,
                Content = new StringContent(content, Encoding.UTF8, "application/json")
            };
            var response = new HttpResponseMessage();
            response.StatusCode = HttpStatusCode.InternalServerError;
            if (!string.IsNullOrWhiteSpace(xCsrfToken))
            {
                request.Headers.Add("RequestVerificationToken", xCsrfToken);
            }

            try
            {
                performanceService.StartTimer(uri.OriginalString);
                response = await _client.SendAsync(request);
                response.EnsureSuccessStatusCode();
                performanceService.EndTimer(uri.OriginalString);
                // Cookies are copied to storage only after the status check passes, so a failed
                // call stores nothing.
                if (saveCookies)
                {
                    SaveCookiesInCookieJar();
                }
            }
            catch (Exception)
            {
                performanceService.EndTimer(uri.OriginalString);
                throw;
            }
            ApiCalled = DateTime.Now;
            if (!useSerializer)
            {
                var result = await response.Content.ReadAsStringAsync();
                var newResult = new HttpResponseMessage<T>(response);
                if (!string.IsNullOrWhiteSpace(result))
                {
                    newResult.Data = JsonConvert.DeserializeObject<T>(result);
                }

                return newResult;
            }
            else
            {
                HttpResponseMessage<T> streamResponse = new HttpResponseMessage<T>(response);

                using Stream stream = await streamResponse.Response.Content.ReadAsStreamAsync();
                using var streamReader = new StreamReader(stream);
                using var jsonTextReader = new JsonTextReader(streamReader);
                T dataResult = _serializer.Deserialize<T>(jsonTextReader);
                streamResponse.Data = dataResult;

                return streamResponse;
            }
        }
        /// <summary>
        /// Sends the multipart content as given through HttpClient.PostAsync, without
        /// JSON-serializing the request. The reply is parsed as T only when its body is not blank.
        /// This method does not stamp ApiCalled.
        /// </summary>
        public async Task<HttpResponseMessage<T>> PostImageAsync<T>(string resource, MultipartFormDataContent payload, string url = "/api/") where T : class
        {
            var performanceService = new PerformanceService();
            var uri = new Uri(url + resource, UriKind.Relative);

            var response = new System.Net.Http.HttpResponseMessage();
            response.StatusCode = System.Net.HttpStatusCode.InternalServerError;
            try
            {
                performanceService.StartTimer(uri.OriginalString);
                response = await _client.PostAsync(uri, payload);
                response.EnsureSuccessStatusCode();
            }
            catch (Exception)
            {
                performanceService.EndTimer(uri.OriginalString);
                throw;
            }

            var result = await response.Content.ReadAsStringAsync();
            var newResult = new HttpResponseMessage<T>(response);
            if (!string.IsNullOrWhiteSpace(result))
            {
                newResult.Data = JsonConvert.DeserializeObject<T>(result);
            }

            return newResult;
        }
        /// <summary>
        /// Untimed PUT with a JSON body and an optional RequestVerificationToken header. It throws
        /// on a non-success status.
        /// </summary>
        public async Task<HttpResponseMessage<T>> PutAsync<T>(string resource, T payload, string xCsrfToken = null, string apiServiceUrl = "/api/")
        {
            var response = new System.Net.Http.HttpResponseMessage();
            response.StatusCode = System.Net.HttpStatusCode.InternalServerError;

            var content = JsonConvert.SerializeObject(payload);
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Put,
                RequestUri = new Uri(apiServiceUrl + resource, UriKind.Relative),
                Content = new StringContent(content, Encoding.UTF8, "application/json")
            };
            if (!string.IsNullOrWhiteSpace(xCsrfToken))
            {
                request.Headers.Add("RequestVerificationToken", xCsrfToken);
            }

            try
            {
                response = await _client.SendAsync(request);
                response.EnsureSuccessStatusCode();
            }
            catch (Exception)
            {
                throw;
            }
            ApiCalled = DateTime.Now;
            var data = await response.Content.ReadAsStringAsync();
            // A blank reply leaves Data as default(T). Otherwise the text is parsed as T.
            return new HttpResponseMessage<T>(response) { Data = string.IsNullOrWhiteSpace(data) ? default : JsonConvert.DeserializeObject<T>(data) };
        }
        /// <summary>
        /// Returns the raw response after the status check, leaving the caller to read the body.
        /// </summary>
        public async Task<System.Net.Http.HttpResponseMessage> PutAsync(string resource, object payload, string url = "/api/")
        {
            var content = JsonConvert.SerializeObject(payload);
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Put,
                RequestUri = new Uri(url + resource, UriKind.Relative),
                Content = new StringContent(content, Encoding.UTF8, "application/json"),
            };

            var result = new System.Net.Http.HttpResponseMessage();
            result.StatusCode = System.Net.HttpStatusCode.InternalServerError;
            try
            {
                result = await _client.SendAsync(request);
                result.EnsureSuccessStatusCode();
            }
            catch (Exception)
            {
                throw;
            }
            ApiCalled = DateTime.Now;
            return result;
        }
        /// <summary>
        /// Does not call EnsureSuccessStatusCode. An error status is returned rather than thrown,
        /// and the clock is still stamped, so callers must check IsSuccessStatusCode. Only a
        /// failure inside SendAsync throws.
        /// </summary>
        public async Task<System.Net.Http.HttpResponseMessage> DeleteAsync(string resource, string url = "/api/")
        {
            var performanceService = new PerformanceService();
            var uri = new Uri(url + resource, UriKind.Relative);
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Delete,
                RequestUri = uri,
            };

            var response = new System.Net.Http.HttpResponseMessage();
            response.StatusCode = System.Net.HttpStatusCode.InternalServerError;
            try
            {
                performanceService.StartTimer(uri.OriginalString);
                response = await _client.SendAsync(request);
                performanceService.EndTimer(uri.OriginalString);
            }
            catch (Exception)
            {
                performanceService.EndTimer(uri.OriginalString);
                throw;
            }
            ApiCalled = DateTime.Now;
            return response;
        }
        /// <summary>
        /// DELETE carrying a JSON body. There is no timer and no try block, so a non-success status
        /// throws straight from EnsureSuccessStatusCode. The reply is read the same two ways as in
        /// PostAsync.
        /// </summary>
        public async Task<HttpResponseMessage<T>> DeleteAsync<T>(string resource, T payload, bool useSerializer = true, string xCsrfToken = null, string apiServiceUrl = "/api/", bool isBackendApi = true) where T : class
        {
            var response = new System.Net.Http.HttpResponseMessage();
            response.StatusCode = System.Net.HttpStatusCode.InternalServerError;

            var content = JsonConvert.SerializeObject(payload);
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Delete,
                RequestUri = new Uri(apiServiceUrl + resource, UriKind.Relative),
                Content = new StringContent(content, Encoding.UTF8, "application/json")
            };
            if (!string.IsNullOrWhiteSpace(xCsrfToken))
            {
                request.Headers.Add("RequestVerificationToken", xCsrfToken);
            }

            response = await _client.SendAsync(request);

            response.EnsureSuccessStatusCode();
            ApiCalled = DateTime.Now;
            if (!useSerializer)
            {
                var result = await response.Content.ReadAsStringAsync();
                var newResult = new HttpResponseMessage<T>(response);
                if (!string.IsNullOrWhiteSpace(result))
                {
                    newResult.Data = JsonConvert.DeserializeObject<T>(result);
                }
                return newResult;
            }
            else
            {
                HttpResponseMessage<T> streamResponse = new HttpResponseMessage<T>(response);

                if (streamResponse.Response.Content != null)
                {
                    using Stream stream = await streamResponse.Response.Content.ReadAsStreamAsync();
                    using var streamReader = new StreamReader(stream);
                    using var jsonTextReader = new JsonTextReader(streamReader);
                    T dataResult = _serializer.Deserialize<T>(jsonTextReader);
                    streamResponse.Data = dataResult;
                }

                return streamResponse;
            }
        }

        /// <summary>
        /// Calls the keep-alive path through the private GetAsync and passes refreshApiClock
        /// through to it. The method returns true both when the call succeeds and when it throws,
        /// so its result does not report the outcome.
        /// </summary>
        public async Task<bool> RefreshTokenAsync(bool refreshApiClock)
        {
            string resource = "/sessionutilities/keepAlive";
            try
            {
                await GetAsync(resource, true, "/api/", refreshApiClock);
            }
            catch (Exception)
            {
                return true;
            }

            return true;
        }

        /// <summary>
        /// Posts to a site-root path outside /api/ with a fixed extra header. It reads the link
        /// from the body and a token from a response header, then joins them.
        /// </summary>
        public async Task<string> GetSsoLinkAsync(SSOLinkRequest payload)
        {
            var performanceService = new PerformanceService();
            var uri = new Uri("/SignOn/CreateSignOnShortcutV2", UriKind.Relative);
            performanceService.StartTimer(uri.OriginalString);
            var content = JsonConvert.SerializeObject(payload);
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = uri,
                Content = new StringContent(content, Encoding.UTF8, "application/json")
            };
            request.Headers.Add("x-mimeno-mobile", "BelvoNex");

            HttpResponseMessage result = await _client.SendAsync(request);
            result.EnsureSuccessStatusCode();
            string link = await result.Content.ReadAsStringAsync();
            // GetValues throws if encToken is absent, and Single throws unless exactly one value
            // is present.
            string encToken = result.Headers.GetValues("encToken").Single();
            // The body is a JSON-encoded string, so deserializing it removes the quotes and
            // escapes.
            string finalLink = JsonConvert.DeserializeObject<string>(link);
            ApiCalled = DateTime.Now;
            performanceService.EndTimer(uri.OriginalString);
            // A link L and token T give L?encToken=T.
            return finalLink + "?encToken=" + encToken; ;
        }

        /// <summary>
        /// Restores into the jar: it adds the deviceToken cookie for ApiUrl only when both the
        /// MfaVerified entry and the member-keyed token are stored and non-blank. Any exception,
        /// including a failed storage read, is swallowed, so this step does not stop construction.
        /// </summary>
        private void GetCookiesFromCookieJar()
        {
            try
            {
                string mfaVerifed = _secureStorage.GetAsync(MfaVerified).Result;
                string deviceTokenCookie = _secureStorage.GetAsync(_memberId + "_" + DeviceTokenCookieKey).Result;

                if (String.IsNullOrWhiteSpace(mfaVerifed) == false && String.IsNullOrWhiteSpace(deviceTokenCookie) == false)
                {
                    _cookieJar.Add(_environmentUri, new Cookie(DeviceTokenCookieName, deviceTokenCookie));
                }
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// Copies the current deviceToken cookie value from the jar into secure storage under the
        /// member-keyed key and ignores other cookies. SaveAsync is started but not awaited, so
        /// this method can return before the write finishes.
        /// </summary>
        private void SaveCookiesInCookieJar()
        {
            CookieCollection cookie = _cookieJar.GetCookies(_environmentUri);

            // A member id stored after construction is picked up here, so the saved key matches
            // the one GetCookiesFromCookieJar reads on the next start.
            if (string.IsNullOrWhiteSpace(_memberId))
            {
                _memberId = _secureStorage.GetAsync(MemberId).Result;
            }
            foreach (Cookie item in cookie)
            {
                if (item.Name == DeviceTokenCookieName)
                {
                    _secureStorage.SaveAsync(_memberId + "_" + DeviceTokenCookieKey, item.Value);
                }
            }
        }

        /// <summary>
        /// Builds a client only when _client is null. A client built here has no handler, so it
        /// does not use _cookieJar or GZip decompression.
        /// </summary>
        private void HttpClientCheck()
        {
            if (_client != null)
            {
                return;
            }

            _client = new HttpClient();
            _client.BaseAddress = new Uri(AppSettingsManager.Settings["ApiUrl"]);
        }
    }
}
