using System;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.KBA.Requests;
using Mimeno.Product.Mobile.Models.KBA.Responses;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IKBAService
    {
        Task<KbaQuestionsDto> DisclaimerAsync(bool acceptedDisclaimer);
        Task<KbaTransactionResponse> InitNewKbaTransactionAsync();
        Task<KbaQuestionsDto> ValidateQuestionResponsesAsync(KbaAnswersDto answerDto);
        Task<KbaOtpResponseDto> GenerateCodeAsync(KbaOtpRequestDto kbaOtpRequest);
        Task<KbaOtpResponseDto> ReGenerateCodeAsync();
        Task<KbaOtpResponseDto> VerifyCodeAsync(KbaOtpVerificationRequest kbaOtpVerificationRequest);
        Task<KbaOtpResponseDto> SkipKbaOtpAsync();
    }
}
