/*
 * Carries a question, its answer and a password as three strings, each null until set.
 */
namespace Mimeno.Product.Mobile.Models.Profile
{
    public class QuestionAndAnswerRequest
    {
        public string Question { get; set; }
        public string Answer { get; set; }
        public string Password { get; set; }
    }
}
