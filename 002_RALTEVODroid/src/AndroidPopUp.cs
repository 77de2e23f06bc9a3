using Android.Widget;
using RALTEVO.Droid;
using RALTEVO.Views;
using Xamarin.Forms;

[assembly: Dependency(typeof(AndroidPopUp))]
namespace RALTEVO.Droid
{
    /// <summary>
    /// The pages' short messages as Android toasts; a snackbar message is shown as a long toast.
    /// </summary>
    public class AndroidPopUp : IAndroidPopUp
    {
        public void ShowShortToast(string message)
        {
            Device.BeginInvokeOnMainThread(() => Toast.MakeText(Android.App.Application.Context, message, ToastLength.Short).Show());
        }

        public void ShowToast(string message)
        {
            Device.BeginInvokeOnMainThread(() => Toast.MakeText(Android.App.Application.Context, message, ToastLength.Long).Show());
        }

        public void ShowSnackbar(string message)
        {
            ShowToast(message);
        }
    }
}
