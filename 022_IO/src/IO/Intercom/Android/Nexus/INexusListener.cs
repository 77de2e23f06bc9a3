using Android.Runtime;
using Java.Interop;
using System;



namespace IO.Intercom.Android.Nexus {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.android.nexus']/interface[@name='NexusListener']"
	[Register ("io/intercom/android/nexus/NexusListener", "", "IO.Intercom.Android.Nexus.INexusListenerInvoker")]
	public interface INexusListener : IJavaObject, IDisposable, IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.nexus']/interface[@name='NexusListener']/method[@name='notifyEvent' and count(parameter)=1 and parameter[1][@type='io.intercom.android.nexus.NexusEvent']]"
		[Register ("notifyEvent", "(Lio/intercom/android/nexus/NexusEvent;)V", "GetNotifyEvent_Lio_intercom_android_nexus_NexusEvent_Handler:IO.Intercom.Android.Nexus.INexusListenerInvoker, Nexus.Android.Client")]
		void NotifyEvent (global::IO.Intercom.Android.Nexus.NexusEvent p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.nexus']/interface[@name='NexusListener']/method[@name='onConnect' and count(parameter)=0]"
		[Register ("onConnect", "()V", "GetOnConnectHandler:IO.Intercom.Android.Nexus.INexusListenerInvoker, Nexus.Android.Client")]
		void OnConnect ();
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.nexus']/interface[@name='NexusListener']/method[@name='onConnectFailed' and count(parameter)=0]"
		[Register ("onConnectFailed", "()V", "GetOnConnectFailedHandler:IO.Intercom.Android.Nexus.INexusListenerInvoker, Nexus.Android.Client")]
		void OnConnectFailed ();
		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.nexus']/interface[@name='NexusListener']/method[@name='onShutdown' and count(parameter)=0]"
		[Register ("onShutdown", "()V", "GetOnShutdownHandler:IO.Intercom.Android.Nexus.INexusListenerInvoker, Nexus.Android.Client")]
		void OnShutdown ();
	}
}
