/*
 * Pairs one question id with the chosen choice id.
 */
namespace Mimeno.Product.Mobile.Models.KBA.Requests
{
    public class KbaAnswerDto
    {
        public long QuestionId { get; set; }
        public long ChoiceId {get; set;}
    }
}
