/*
 * Declares three ways to show a text message: short toast, toast or snackbar.
 */
namespace RALTEVO.Views
{
    public interface IAndroidPopUp
    {
        void ShowShortToast(string message);
        void ShowToast(string message);
        void ShowSnackbar(string message);
    }
}
