/*
 * Declares closing the application, opening the app store, and opening a URL string.
 */
namespace JalvoFen.Interfaces
{
    public interface IPlatformAction
    {
        void CloseApplication();

        void OpenAppStore();

        void OpenURL(string url);
    }
}
