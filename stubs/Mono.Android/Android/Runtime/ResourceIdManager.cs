// Stand-in for Android's ResourceIdManager (Mono.Android): the ids of a library's Resource class are
// final when compiled here, so updating them has nothing to do.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}
