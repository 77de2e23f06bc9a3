/*
 * Handles login, logout and password recovery by calling IRestService against the partner
 * authentication web service path. The two login methods read the raw HTTP response body and
 * deserialize it with Json.NET into an AuthResponse. Any exception along the way is reported to
 * IAnalytics and swallowed. Callers therefore get null instead of an exception and must treat null
 * as a failed login.
 */
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models;
using Mimeno.Product.Mobile.Models.Authentication;
using Mimeno.Product.Mobile.Models.Authentication.AuthResponseDto;
using Mimeno.Product.Mobile.Models.Enums;
using Mimeno.Product.Mobile.Services.Interfaces;
using System;
using Newtonsoft.Json;

namespace Mimeno.Product.Mobile.Services.Authentication
{
    public class AuthenticationService : IAuthenticationService
    {
        private readonly IRestService _restService;
        private readonly IAnalytics _analytics;

        public AuthenticationService(IRestService restService, IAnalytics analytics)
        {
            _restService = restService;
            _analytics = analytics;
        }

        /// <summary>
        /// IAuthenticationService has a method for logging in. This method calls the IRestService.LoginAsync method
        /// and returns an AuthResponse.
        /// </summary>
        public async Task<AuthResponse> LoginAsync(Credentials credentials)
        {
            AuthResponse response = null;

            try
            {
                // Credentials go to the LoginAuthenticate method under
                // "/Partner/MobileAuthenWS.asmx/", the same base path used for token login and
                // logout.
                var result = await _restService.LoginAsync("LoginAuthenticate", credentials, "/Partner/MobileAuthenWS.asmx/");

                // These two checks only record analytics events; they do not stop execution, so a
                // null result or content still reaches the read below.
                if (result == null)
                    _analytics.TrackAuthEvent(AuthenticationKey.LoginFailure, "Login response null");

                if (result != null && result.Content == null)
                    _analytics.TrackAuthEvent(AuthenticationKey.LoginFailure, "Login response content null");

                // If result or Content is null, the null-conditional chain yields a null task, and
                // awaiting it throws, so control goes to the catch and the method returns null.
                var responseContent = await result?.Content?.ReadAsStringAsync();
                
                response = JsonConvert.DeserializeObject<AuthResponse>(responseContent);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
                // The inner exception message is attached as a property, null when there is none,
                // and the error is tagged as an authentication event.
                _analytics.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>
                {
                    {"Inner Exception", ex.InnerException?.Message}
                }, AnalyticEvent.Authentication);
            }

            return response;
        }

        /// <summary>
        /// IAuthenticationService has a method for logging in with a login token. This method calls the IRestService.LoginAsync method
        /// and returns an AuthResponse.
        /// </summary>
        public async Task<AuthResponse> LoginWithTokenAsync(LoginToken loginToken)
        {
            AuthResponse response = null;

            try
            {
                var result = await _restService.LoginAsync("LoginAuthenticateWithToken", loginToken, "/Partner/MobileAuthenWS.asmx/");

                // Unlike LoginAsync, no null checks or failure events come before this read; a
                // null result throws here and the catch handles it.
                var responseContent = await result.Content.ReadAsStringAsync();

                response = JsonConvert.DeserializeObject<AuthResponse>(responseContent);
            }
            catch (Exception ex)
            {
                _analytics.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>
                {
                    {"Inner Exception", ex.InnerException?.Message}
                }, AnalyticEvent.Authentication);
            }

            return response;
        }

        public async Task ForgotPasswordAsync(ForgotPasswordRequest request)
        {
            await _restService.PostAsync("ForgotPassword", request);
        }

        public async Task LogoutAsync()
        {
            await _restService.LogoutAsync("MobileLogout", "/Partner/MobileAuthenWS.asmx/");
        }
    }
}
