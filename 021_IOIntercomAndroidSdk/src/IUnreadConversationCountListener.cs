// Binding of the listener that Intercom.AddUnreadConversationCountListener takes (namespace as IntercomInvoker names it).
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.android.sdk']/interface[@name='UnreadConversationCountListener']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/UnreadConversationCountListener", "", "IO.Intercom.Android.IUnreadConversationCountListenerInvoker")]
	public interface IUnreadConversationCountListener : IJavaObject, IDisposable, IJavaPeerable {
	}
}
