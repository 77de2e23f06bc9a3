/*
 * Declares one method that takes a link string to open.
 */
namespace JalvoFen.Interfaces
{
    public interface IExternalApplicationLauncher
    {
        void OpenUrl(string link);
    }
}
