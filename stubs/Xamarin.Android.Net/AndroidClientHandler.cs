// Stand-in for Xamarin.Android.Net.AndroidClientHandler (Mono.Android): the Android HTTP stack's message handler; here the platform's own.
namespace Xamarin.Android.Net
{
    public class AndroidClientHandler : System.Net.Http.HttpClientHandler
    {
    }
}
