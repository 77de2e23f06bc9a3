/*
 * Response listing the questions to answer, with a step value, lock flags, success and a message.
 */
using System.Collections.Generic;

namespace Mimeno.Product.Mobile.Models.KBA.Responses
{
    public class KbaQuestionsDto
    {
        /// <summary>
        /// Uses the OnlineIdStep enum, not the OnlineIdChallengeTypes used by KbaOtpResponseDto.
        /// </summary>
        public Enums.OnlineIdStep OnlineIdStep { get; set;
					}
        public List<KbaQuestionDto> Questions { get; set; }
        public bool ChallengeLocked { get; set; }
        public bool IsLocked { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
