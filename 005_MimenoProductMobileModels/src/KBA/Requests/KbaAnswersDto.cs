/*
 * Sends a batch of question-choice answers with a remember-device flag.
 */
using System.Collections.Generic;

namespace Mimeno.Product.Mobile.Models.KBA.Requests
{
    public class KbaAnswersDto
    {
        public List<KbaAnswerDto> Answers {get; set;}
        public bool RememberDevice {get; set;}
    }
}
