/*
 * Reports the result of a code request or check, with lock flags, success and a message.
 */
namespace Mimeno.Product.Mobile.Models.KBA.Responses
{
    public class KbaOtpResponseDto
    {
        /// <summary>
        /// Typed as OnlineIdChallengeTypes, unlike KbaQuestionsDto's OnlineIdStep.
        /// </summary>
        public Enums.OnlineIdChallengeTypes OnlineIdStep { get; set;} 
        public bool ChallengeLocked { get; set; }
        public bool IsLocked { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
