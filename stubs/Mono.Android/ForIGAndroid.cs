// Stand-in: what the Infragistics Android widgets (012-015) use of Mono.Android beyond the shared stand-in.
namespace Android.Runtime
{
    public static class IGAndroidExtensions
    {
        /// <summary>JavaCast on what GetSystemService hands back (here a plain object): the managed cast.</summary>
        public static TResult JavaCast<TResult>(this object instance) where TResult : class => instance as TResult;
    }
}
