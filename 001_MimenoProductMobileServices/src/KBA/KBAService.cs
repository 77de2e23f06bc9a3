/*
 * Posts each KBA and ID OTP step to the server through IRestService and returns the typed Data
 * payload of the reply. The methods keep no state between calls, so the disclaimer, answer, code
 * and skip requests go out in whatever order the caller issues them.
 */
using Mimeno.Product.Mobile.Models.KBA.Requests;
using Mimeno.Product.Mobile.Models.KBA.Responses;
using Mimeno.Product.Mobile.Services;
using System;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Services.Interfaces;

namespace Mimeno.Product.Mobile.Services.KBA
{
    public class KBAService : IKBAService
    {
        private IRestService _restService;

        public KBAService(IRestService restService)
        {
            _restService = restService;
        }

        public async Task<KbaQuestionsDto> DisclaimerAsync(bool acceptedDisclaimer)
        {
            // The bare bool itself is the post body, and the reply is read as a KbaQuestionsDto.
            return (await _restService.PostAsync<KbaQuestionsDto>("onlineid/kba/disclaimer", acceptedDisclaimer, "/api/", true)).Data;

        }

        public async Task<KbaTransactionResponse> InitNewKbaTransactionAsync()
        {
            // Unlike the other calls, this one uses the v2 route and passes false as the third
            // argument, with no body and no token.
            return (await _restService.PostAsync<KbaTransactionResponse>("v2/kba/initNewTransaction", null, false, null, "/api/")).Data;

        }

        public async Task<KbaQuestionsDto> ValidateQuestionResponsesAsync(KbaAnswersDto answerDto)
        {
            return (await _restService.PostAsync<KbaQuestionsDto>("onlineid/kba/validateQuestionResponses", answerDto, "/api/", true)).Data;
        }

        public async Task<KbaOtpResponseDto> GenerateCodeAsync(KbaOtpRequestDto kbaOtpRequest)
        {
            return (await _restService.PostAsync<KbaOtpResponseDto>("onlineid/idotp/generatecode", kbaOtpRequest, "/api/", true)).Data;
        }

        public async Task<KbaOtpResponseDto> ReGenerateCodeAsync()
        {
            // Sends a null body and a null token; SkipKbaOtpAsync uses the same argument shape.
            return (await _restService.PostAsync<KbaOtpResponseDto>("onlineid/idotp/regeneratecode", null, true, null,  "/api/")).Data;

        }
        public async Task<KbaOtpResponseDto> VerifyCodeAsync(KbaOtpVerificationRequest kbaOtpVerificationRequest)
        {
            return (await _restService.PostAsync<KbaOtpResponseDto>("onlineid/idotp/VerifyCode", kbaOtpVerificationRequest, "/api/", true)).Data;

        }
        public async Task<KbaOtpResponseDto> SkipKbaOtpAsync()
        {
            return (await _restService.PostAsync<KbaOtpResponseDto>("onlineid/idotp/SkipIdOtp", null, true, null, "/api/")).Data;
        }
    }
}
