/*
 * Lets managed code carry the Java EverythingIsNonnullByDefault annotation as a marker attribute.
 */
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Annotations
{
    [Annotation("io.intercom.android.sdk.annotations.EverythingIsNonnullByDefault")]
    public class EverythingIsNonnullByDefaultAttribute : System.Attribute {}
}
