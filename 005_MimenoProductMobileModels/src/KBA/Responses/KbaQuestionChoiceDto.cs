/*
 * One selectable answer, with its own id, its question's id and its display text.
 */
namespace Mimeno.Product.Mobile.Models.KBA.Responses
{
    public class KbaQuestionChoiceDto
    {
        public long ChoiceId { get; set; }
        public long QuestionId { get; set; }
        public string ChoiceText { get; set; }
    }
}
