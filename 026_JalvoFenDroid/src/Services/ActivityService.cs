/*
 * Holds the one Android activity that the services here read to show UI.
 */
namespace JalvoFen.Droid.Services
{
    public class ActivityService
    {
        public Android.App.Activity CurrentActivity { get; set; }
    }
}
