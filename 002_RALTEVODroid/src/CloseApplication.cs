/*
 * Ends the app by killing its own Android process, as the ICloseApplication dependency.
 */
using Android.OS;
using RALTEVO.Droid;
using Xamarin.Forms;

[assembly: Dependency(typeof(CloseApplication))]
namespace RALTEVO.Droid
{
    public class CloseApplication : ICloseApplication
    {
        public void closeApplication()
        {
            Process.KillProcess(Process.MyPid());
        }
    }
}
