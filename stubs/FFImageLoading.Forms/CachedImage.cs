// Stand-in for FFImageLoading's CachedImage: an image view (source, aspect); the platform's image loading does the rest.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
    }
}
