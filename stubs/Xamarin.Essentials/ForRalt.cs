// Stand-in for the Xamarin.Essentials members RALTEVO calls: the Android start-up hooks, and Share, which hands the
// file to the system's share sheet as an ACTION_SEND intent.
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Essentials
{
    public static partial class Platform
    {
        internal static Activity CurrentActivity { get; private set; }

        public static void Init(Activity activity, Bundle bundle)
        {
            CurrentActivity = activity;
        }

        /// <summary>No permission request is ever pending here, so there is nothing to complete.</summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
        }
    }

    public static partial class Share
    {
        public static Task RequestAsync(ShareFileRequest request)
        {
            var uri = Android.Net.Uri.Parse("file://" + request.File.FullPath);
            var intent = new Intent(Intent.ActionSend);
            intent.SetDataAndType(uri, request.File.ContentType);
            intent.PutExtra(Intent.ExtraStream, uri.ToString());
            intent.AddFlags(ActivityFlags.GrantReadUriPermission);
            var chooser = Intent.CreateChooser(intent, request.Title ?? string.Empty);
            var context = (Context)Platform.CurrentActivity ?? Application.Context;
            chooser.AddFlags(ActivityFlags.NewTask);
            context.StartActivity(chooser);
            return Task.CompletedTask;
        }
    }

    public partial class ShareFileRequest
    {
        public string Title { get; set; }
        public ShareFile File { get; set; }
    }

    public partial class ShareFile
    {
        public ShareFile(string fullPath)
        {
            FullPath = fullPath;
            ContentType = Path.GetExtension(fullPath).ToLowerInvariant() switch
            {
                ".csv" => "text/csv",
                ".txt" => "text/plain",
                _ => "application/octet-stream",
            };
        }

        public string FullPath { get; }
        public string ContentType { get; }
    }
}
