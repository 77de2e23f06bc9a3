using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces
{
	// Binding of the Java interface io.intercom.android.sdk.blocks.lib.interfaces.SubheadingBlock: the renderer of one block kind (BlocksViewHolder holds it; none of its members is used here).
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/lib/interfaces/SubheadingBlock", "", "IO.Intercom.Android.Sdk.Blocks.Lib.Interfaces.ISubheadingBlockInvoker")]
	public interface ISubheadingBlock : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
	}
}
