/*
 * Describes one question with its answer type, text, help text and selectable choices.
 */
using System.Collections.ObjectModel;

namespace Mimeno.Product.Mobile.Models.KBA.Responses
{
    public class KbaQuestionDto
    {
        public long QuestionId { get; set; }
        public string AnswerType { get; set; }
        public string QuestionText { get; set; }
        public string HelpText { get; set; }
        /// <summary>
        /// ObservableCollection raises change notifications, so views bound to it see added or
        /// removed choices.
        /// </summary>
        public ObservableCollection<KbaQuestionChoiceDto> Choices { get; set; }
    }
}
