/*
 * Declares a single parameterless async SurveyGeneralFeedback call.
 */
using System.Threading.Tasks;

namespace JalvoFen.Interfaces
{
    public interface ISurveyService
    {
        Task SurveyGeneralFeedback();
    }
}
