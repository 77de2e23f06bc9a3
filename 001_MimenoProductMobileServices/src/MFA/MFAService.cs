/*
 * Drives the MFA and ID OTP steps against the server through IRestService: accepting or declining
 * the disclaimer, generating and checking codes, reading the current challenge and reading the
 * initial state. Most calls return the reply's typed payload. GetMfaOptionsAsync instead fetches
 * the current challenge through its private helper and reduces the challenge's next type and lock
 * flag to an MFAOptions object. The class keeps no state between calls.
 */
using Mimeno.Product.Mobile.Models.Enums;
using Mimeno.Product.Mobile.Models.MFA.Requests;
using Mimeno.Product.Mobile.Models.MFA.Responses;
using Mimeno.Product.Mobile.Models.MFA;
using Mimeno.Product.Mobile.Services;
using Mimeno.Product.Mobile.Services.Interfaces;
using System;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.MFA
{
    public class MFAService : IMFAService
    {
        private IRestService _restService;

        public MFAService(IRestService restService)
        {
            _restService = restService;
        }

        public async Task<bool> AcceptDisclaimerAsync()
        {
            // IsSuccessStatusCode is true only for 2xx status codes, so any other status reports
            // the disclaimer as not accepted.
            return (await _restService.GetAsync("v2/kba/acceptDisclaimer", "/api/")).IsSuccessStatusCode;
        }

        public async Task DeclineDisclaimerAsync()
        {
            // The reply is not read, and the method completes without reporting the outcome.
            await _restService.GetAsync("kba/declineDisclaimer", "/api/");
        }

        public async Task<IdotpResponseDto> GenerateCodeAsync(IdotpCodeRequestDto request)
        {
            return (await _restService.PostAsync<IdotpResponseDto>("onlineid/idotp/generatecode", request, "/api/", true)).Data;

        }
        public async Task<IdotpResponseDto> RegenerateCodeAsync()
        {
            return (await _restService.PostAsync<IdotpResponseDto>("onlineid/idotp/regeneratecode", null, true, null,  "/api/")).Data;
        }

        public async Task<IdotpResponseDto> VerifyCodeAsync(IdotpVerificationRequest request)
        {
            return (await _restService.PostAsync<IdotpResponseDto>("onlineid/idotp/verifycode", request, "/api/", true)).Data;
        }

        public async Task<IdotpResponseDto> SkipIdOtpAsync()
        {
            return (await _restService.PostAsync<IdotpResponseDto>("onlineid/idotp/skipidotp", null, true,  null, "/api/")).Data;
        }

        public async Task<PMOCChallengeStateDto> GetPmocChallengeStartStateAsync()
        {
            return await _restService.GetAsync<PMOCChallengeStateDto>("v2/otp/ismfaenabledformember", true, "/api/");
        }

        public async Task<MFAOptions> GetMfaOptionsAsync()
        {
            var currentMfaChallenge = await GetCurrentMfaChallenge();
            // With no current challenge, the caller gets null rather than an all-false options
            // object.
            if (currentMfaChallenge == null)
                return null;

            // Both counts as having a phone and an email, so for Both, the Both, PhoneOnly and
            // EmailOnly flags all end up true. SMS gives only PhoneOnly, Email gives only
            // EmailOnly, and any other type leaves all three false.
            var hasPhone = currentMfaChallenge.ChallengeTypeNext == MFAType.SMS || currentMfaChallenge.ChallengeTypeNext == MFAType.Both;
            var hasEmail = currentMfaChallenge.ChallengeTypeNext == MFAType.Email || currentMfaChallenge.ChallengeTypeNext == MFAType.Both;

            var mfaOptions = new MFAOptions()
            {
                Locked = currentMfaChallenge.IsLocked,
                Both = hasEmail && hasPhone,
                PhoneOnly = hasPhone,
                EmailOnly = hasEmail
            };

            return mfaOptions;
        }

        public async Task<MFAState> MFAStateAsync()
        {
            var response = await _restService.GetAsync<string>("postloginprocess/initialstate", true, "/api/");
            // The initial state arrives as text and is parsed as a short, so "2" becomes
            // (MFAState)2. A null reply gives 0, non-numeric text throws FormatException, and
            // values beyond the short range throw OverflowException.
            return (MFAState)Convert.ToInt16(response);
        }

        public async Task NotUsersEmailAsync()
        {
            await _restService.PutAsync("v2/otp/notUsersEmail", null,"/api/");
        }

        public async Task<OtpAttemptViewModel> SendOtpAsync(SendOtpDto sendOtpDto)
        {
            var response = await _restService.PostAsync<OtpAttemptViewModel>("mfa/sendOtp", sendOtpDto, "/api/", true, false, null);
            return response.Data;
        }
        public async Task<OtpAttemptViewModel> VerifyOtpAsync(VerifyOtpDto verifyOtpDto)
        {
            // The null-conditional read returns null when no wrapper comes back. This call passes
            // true as the fifth argument where SendOtpAsync passes false.
            var response =  await _restService.PostAsync<OtpAttemptViewModel>("mfa/verifyOtp", verifyOtpDto, "/api/", true, true, null);
            return response?.Data;
        }

        public Task<ObfuscatedEmailViewModel> GetEmail()
        {
            throw new NotSupportedException();
        }

        public Task<ObfuscatedContactInformationDto> GetContactInfo()
        {
            throw new NotSupportedException();
        }

        public Task<object> UpdatePhoneNumbers(UpdatePhoneNumbersDto updatePhoneNumbersDto)
        {
            throw new NotSupportedException();
        }

        #region Private Methods

        private async Task<CurrentMfaChallenge> GetCurrentMfaChallenge()
        {
            return await _restService.GetAsync<CurrentMfaChallenge>("mfa/getcurrentmfachallenge", true, "/api/");
        }
        #endregion
    }
}
