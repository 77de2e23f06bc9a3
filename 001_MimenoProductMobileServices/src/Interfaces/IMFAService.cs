using System;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Enums;
using Mimeno.Product.Mobile.Models.MFA;
using Mimeno.Product.Mobile.Models.MFA.Requests;
using Mimeno.Product.Mobile.Models.MFA.Responses;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IMFAService
    {
        Task<bool> AcceptDisclaimerAsync();
        Task DeclineDisclaimerAsync();
        Task<IdotpResponseDto> GenerateCodeAsync(IdotpCodeRequestDto request);
        Task<IdotpResponseDto> RegenerateCodeAsync();
        Task<IdotpResponseDto> VerifyCodeAsync(IdotpVerificationRequest request);
        Task<IdotpResponseDto> SkipIdOtpAsync();
        Task<PMOCChallengeStateDto> GetPmocChallengeStartStateAsync();
        Task<MFAOptions> GetMfaOptionsAsync();
        Task<MFAState> MFAStateAsync();
        Task NotUsersEmailAsync();
        Task<OtpAttemptViewModel> SendOtpAsync(SendOtpDto sendOtpDto);
        Task<OtpAttemptViewModel> VerifyOtpAsync(VerifyOtpDto verifyOtpDto);
    }
}
