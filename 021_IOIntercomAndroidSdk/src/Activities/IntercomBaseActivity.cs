/*
 * Wraps the Java activity base class io/intercom/android/sdk/activities/IntercomBaseActivity as a
 * managed abstract type derived from AppCompatActivity; the only members are the JNI plumbing.
 * Both types below map to the same Java class. Managed subclasses derive from the abstract class.
 * The invoker is what the runtime creates when a Java object of this class reaches managed code
 * and no more specific binding exists.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Activities
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.activities']/class[@name='IntercomBaseActivity']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/activities/IntercomBaseActivity", DoNotGenerateAcw=true)]
	public abstract class IntercomBaseActivity : global::AndroidX.AppCompat.App.AppCompatActivity {

		/// <summary>
		/// Looks up the Java class by name and caches method lookups for it, tied to this managed
		/// type through the typeof argument.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/activities/IntercomBaseActivity", typeof (IntercomBaseActivity));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Marks the boundary class for outgoing JNI calls, which are compared against
		/// ThresholdType to choose between virtual and non-virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected IntercomBaseActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// The abstract class above is bound with this invoker, which wraps its Java instances.
	[global::Android.Runtime.Register ("io/intercom/android/sdk/activities/IntercomBaseActivity", DoNotGenerateAcw=true)]
	internal class IntercomBaseActivityInvoker : IO.Intercom.Android.Sdk.Activities.IntercomBaseActivity {

		public IntercomBaseActivityInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Keyed to the invoker type, so ThresholdType equals the runtime type of wrapped instances
		/// and their calls dispatch virtually in Java.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/activities/IntercomBaseActivity", typeof (IntercomBaseActivityInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
