/*
 * Gathers authentication, multi-factor (MFA), knowledge-based (KBA) and app-update calls in one
 * class that implements all four service interfaces and forwards each call to the matching service
 * resolved from FreshIOC. Every method wraps its service call in a lambda and passes it, with a
 * string key, to the inherited CheckCacheAsync or CheckCacheForEnumAsync. Most of them pass
 * useCache false by name, and the rest pass their flags by position. Keys are mostly the bare
 * method name from nameof, so arguments such as credentials, codes or answers never appear in
 * them, and overloads that share a name share a key.
 */
using System;
using FreshMvvm;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models;
using Mimeno.Product.Mobile.Services.Interfaces;
using Mimeno.Product.Mobile.Models.Authentication;
using Mimeno.Product.Mobile.Models.Authentication.AuthResponseDto;
using Mimeno.Product.Mobile.Models.MFA;
using Mimeno.Product.Mobile.Models.MFA.Requests;
using Mimeno.Product.Mobile.Models.MFA.Responses;
using Mimeno.Product.Mobile.Models.KBA.Requests;
using Mimeno.Product.Mobile.Models.KBA.Responses;
using Mimeno.Product.Mobile.Models.Enums;
using Repository.Domains;

namespace Repositories.Domains
{
    /// <summary>
    /// Implementing all four interfaces lets one instance stand in for any of them. Where the MFA
    /// and KBA interfaces declare the same method name, as with GenerateCodeAsync and
    /// VerifyCodeAsync, the members differ only by parameter type.
    /// </summary>
    public class AuthenticationDomain : DomainBase, IAuthenticationService, IMFAService, IKBAService, IAppUpdateService
    {
        /// <summary>
        /// All four fields are set only in the constructor and read by the forwarding methods. Each
        /// one needs a FreshIOC registration in place before this class is constructed.
        /// </summary>
        private IAuthenticationService _authenticationService;
        private IMFAService _mfaService;
        private IKBAService _kbaService;
        private IAppUpdateService _appUpdateService;

        public AuthenticationDomain():base() 
        {
            _authenticationService = FreshIOC.Container.Resolve<IAuthenticationService>();
            _mfaService = FreshIOC.Container.Resolve<IMFAService>();
            _kbaService = FreshIOC.Container.Resolve<IKBAService>();
            _appUpdateService = FreshIOC.Container.Resolve<IAppUpdateService>();
        }

        /// <summary>
        /// The lambda captures the credentials and they stay out of the key, which is just
        /// "LoginAsync". useCache is false for this call whatever the input.
        /// </summary>
        public async Task<AuthResponse> LoginAsync(Credentials credentials)
        {
            return await CheckCacheAsync(async () =>
            {
                return await _authenticationService.LoginAsync(credentials);
            }, nameof(LoginAsync), useCache: false);
        }

        public async Task<AuthResponse> LoginWithTokenAsync(LoginToken loginToken)
        {
            return await CheckCacheAsync(async () =>
            {
                return await _authenticationService.LoginWithTokenAsync(loginToken);
            }, nameof(LoginWithTokenAsync), useCache: false);
        }

        /// <summary>
        /// Methods with no result, such as this one and LogoutAsync, pass a lambda that returns a
        /// plain Task, so they use the non-generic form of CheckCacheAsync.
        /// </summary>
        public async Task ForgotPasswordAsync(ForgotPasswordRequest request)
        {
            await CheckCacheAsync(async () =>
            {
                await _authenticationService.ForgotPasswordAsync(request);
            }, nameof(ForgotPasswordAsync), useCache: false);
        }

        public async Task LogoutAsync()
        {
            await CheckCacheAsync(async () =>
            {
                await _authenticationService.LogoutAsync();
            }, nameof(LogoutAsync), useCache: false);
        }

        /// <summary>
        /// nameof gives "GenerateCodeAsync" here and in the KBA overload below, so both calls hand
        /// the helper the same key. VerifyCodeAsync pairs up the same way.
        /// </summary>
        public async Task<IdotpResponseDto> GenerateCodeAsync(IdotpCodeRequestDto request)
        {
            return await CheckCacheAsync(async () =>
            {
                return await _mfaService.GenerateCodeAsync(request);
            }, nameof(GenerateCodeAsync), useCache: false);
        }

        public async Task<IdotpResponseDto> RegenerateCodeAsync()
        {
            return await CheckCacheAsync(async () =>
            {
                return await _mfaService.RegenerateCodeAsync();
            }, nameof(RegenerateCodeAsync), useCache: false);
        }

        public async Task<IdotpResponseDto> VerifyCodeAsync(IdotpVerificationRequest request)
        {
            return await CheckCacheAsync(async () =>
            {
                return await _mfaService.VerifyCodeAsync(request);
            }, nameof(VerifyCodeAsync), useCache: false);
        }

        public async Task<IdotpResponseDto> SkipIdOtpAsync()
        {
            return await CheckCacheAsync(async () =>
            {
                return await _mfaService.SkipIdOtpAsync();
            }, nameof(SkipIdOtpAsync), useCache: false);
        }

        /// <summary>
        /// Unlike most of its neighbours, this passes its flags by position, false then true, so
        /// their meaning depends on the parameter order of CheckCacheForEnumAsync.
        /// </summary>
        public async Task<MFAState> MFAStateAsync()
        {
            return await CheckCacheForEnumAsync(async () =>
            {
                return await _mfaService.MFAStateAsync();
            }, nameof(MFAStateAsync), false, true);
        }

        public async Task<PMOCChallengeStateDto> GetPmocChallengeStartStateAsync()
        {
            return await CheckCacheAsync(async () =>
            {
                return await _mfaService.GetPmocChallengeStartStateAsync();
            }, nameof(GetPmocChallengeStartStateAsync), useCache: false);
        }

        /// <summary>
        /// AcceptDisclaimerAsync and DeclineDisclaimerAsync pass a single positional false instead
        /// of useCache by name, and CheckCacheAsync's signature decides which parameter it fills.
        /// </summary>
        public async Task<bool> AcceptDisclaimerAsync()
        {
            return await CheckCacheAsync(async () =>
            {
                return await _mfaService.AcceptDisclaimerAsync();
                
            }, nameof(AcceptDisclaimerAsync), false);
        }

        public async Task DeclineDisclaimerAsync()
        {
            await CheckCacheAsync(async () =>
            {
                await _mfaService.DeclineDisclaimerAsync();
                
            }, nameof(DeclineDisclaimerAsync), false);
        }

        public async Task<MFAOptions> GetMfaOptionsAsync()
        {
            return await CheckCacheAsync(async () =>
            {
                return await _mfaService.GetMfaOptionsAsync();
            }, nameof(GetMfaOptionsAsync), useCache: false);
        }

        public async Task<OtpAttemptViewModel> SendOtpAsync(SendOtpDto sendtOtpDto)
        {
            return await CheckCacheAsync(async () =>
            {
                return await _mfaService.SendOtpAsync(sendtOtpDto);
            }, nameof(SendOtpAsync), useCache: false);
        }

        public async Task<OtpAttemptViewModel> VerifyOtpAsync(VerifyOtpDto verifyOtpDto)
        {
            return await CheckCacheAsync(async () =>
            {
                return await _mfaService.VerifyOtpAsync(verifyOtpDto);
            }, nameof(VerifyOtpAsync), useCache: false);
        }

        public async Task NotUsersEmailAsync()
        {
            await CheckCacheAsync(async () =>
            {
                await _mfaService.NotUsersEmailAsync();
            }, nameof(NotUsersEmailAsync), useCache: false);
        }

        //Kba
        public async Task<KbaQuestionsDto> DisclaimerAsync(bool acceptedDisclaimer)
        {
            // This passes three positional flags: false, true, true. acceptedDisclaimer is not in
            // the key, so accepting and declining share the key "DisclaimerAsync".
            return await CheckCacheAsync(async () =>
            {
                return await _kbaService.DisclaimerAsync(acceptedDisclaimer);
            }, nameof(DisclaimerAsync), false, true, true);
        }

        public async Task<KbaTransactionResponse> InitNewKbaTransactionAsync()
        {
            return await CheckCacheAsync(async () =>
            {
                return await _kbaService.InitNewKbaTransactionAsync();
            }, nameof(InitNewKbaTransactionAsync), useCache: false);
        }

        /// <summary>
        /// isSensitiveRequest is set true on this call and on the KBA regenerate and verify calls,
        /// but not on the KBA generate, initialise or skip calls.
        /// </summary>
        public async Task<KbaQuestionsDto> ValidateQuestionResponsesAsync(KbaAnswersDto answerDto)
        {
            return await CheckCacheAsync(async () =>
            {
                return await _kbaService.ValidateQuestionResponsesAsync(answerDto);
            }, nameof(ValidateQuestionResponsesAsync), useCache: false, isSensitiveRequest: true);
        }

        public async Task<KbaOtpResponseDto> GenerateCodeAsync(KbaOtpRequestDto kbaOtpRequest)
        {
            return await CheckCacheAsync(async () =>
            {
                return await _kbaService.GenerateCodeAsync(kbaOtpRequest);
            }, nameof(GenerateCodeAsync), useCache: false);
        }

        public async Task<KbaOtpResponseDto> ReGenerateCodeAsync()
        {
            return await CheckCacheAsync(async () =>
            {
                return await _kbaService.ReGenerateCodeAsync();
            }, nameof(ReGenerateCodeAsync), useCache: false, isSensitiveRequest: true);
        }

        public async Task<KbaOtpResponseDto> VerifyCodeAsync(KbaOtpVerificationRequest kbaOtpVerificationRequest)
        {
            return await CheckCacheAsync(async () =>
            {
                return await _kbaService.VerifyCodeAsync(kbaOtpVerificationRequest);
            }, nameof(VerifyCodeAsync), useCache: false, isSensitiveRequest: true);
        }

        public async Task<KbaOtpResponseDto> SkipKbaOtpAsync()
        {
            return await CheckCacheAsync(async () =>
            {
                return await _kbaService.SkipKbaOtpAsync();
            }, nameof(SkipKbaOtpAsync), useCache: false);
        }

        /// <summary>
        /// The OS argument is left out of the key, so every OS value maps to
        /// "GetCurrentAppVersion". CheckForUpdate with an OS and version likewise uses the plain
        /// key "CheckForUpdate".
        /// </summary>
        public async Task<AppVersionDto> GetCurrentAppVersion(MobileOS os)
        {
            return await CheckCacheAsync(async () =>
            {
                return await _appUpdateService.GetCurrentAppVersion(os);
            }, nameof(GetCurrentAppVersion), useCache: false);
        }

        public async Task<MobileOSVersionDto> CheckForUpdate(MobileOS os, string version)
        {
            return await CheckCacheAsync(async () =>
            {
                return await _appUpdateService.CheckForUpdate(os, version);
            }, nameof(CheckForUpdate), useCache: false);
        }


        /// <summary>
        /// The suffix makes this key "CheckForUpdateUnAuthenticated", which keeps it apart from the
        /// two-argument overload's "CheckForUpdate". This call also passes false and true by
        /// position.
        /// </summary>
        public async Task<AppIdentityResult> CheckForUpdate()
        {
            return await CheckCacheAsync(async () =>
            {
                return await _appUpdateService.CheckForUpdate();
            }, nameof(CheckForUpdate) + "UnAuthenticated", false, true);
        }
    }
}
