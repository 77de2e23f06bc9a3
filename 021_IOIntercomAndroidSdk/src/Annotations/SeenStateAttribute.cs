/*
 * Lets managed members carry the Java SeenState annotation as a marker attribute.
 */
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Annotations
{
	[Annotation("io.intercom.android.sdk.annotations.SeenState")]
	public class SeenStateAttribute : System.Attribute {}
}
