/*
 * Declares showing a consent dialog for a token and answering it with a boolean.
 */
using System.Threading.Tasks;

namespace JalvoFen.Interfaces
{
    public interface IConsentDialogService
    {
        string Token { get; }

        Task<bool> ShowConsentDialog(string token);

        void AnswerConsent(bool isAccepted);
    }
}
