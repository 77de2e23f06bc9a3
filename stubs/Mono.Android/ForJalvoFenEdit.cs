// Mono.Android stand-in: the members 026's tag information and content edit jobs use (a list's header rows).
namespace Android.Widget
{
    public partial class ListView
    {
        /// <summary>The header rows added above the adapter's rows; the list's item positions count them first.</summary>
        public int HeaderViewsCount { get; private set; }
    }
}
