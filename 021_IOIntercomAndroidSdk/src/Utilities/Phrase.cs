/*
 * Exposes a Java Phrase object to C# through JNI. The static From overloads build an instance from
 * a pattern resource id plus a Fragment, Context, Resources or View, or from pattern text. Put and
 * PutOptional pass a key with an int or text value and return a Phrase, so calls can be chained on
 * a From result. Format reads the result as text and Into hands it to a TextView. Every call looks
 * up the Java method by a name-and-signature string in the shared static _members table and packs
 * arguments into a stack-allocated JNI argument array. Returned local references are wrapped by
 * managed objects that take ownership of them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Utilities {
	/// <summary>
	/// DoNotGenerateAcw = true means no Android callable wrapper is produced for this type; the
	/// registered Java class must already exist in the app for lookups to succeed.
	/// </summary>
	[global::Android.Runtime.Register ("io/intercom/android/sdk/utilities/Phrase", DoNotGenerateAcw = true)]
	public sealed class Phrase : global::Java.Lang.Object {
		/// <summary>
		/// One table per type, shared by every instance and static call below, which caches the JNI
		/// class and method IDs keyed by the __id strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/utilities/Phrase", typeof (Phrase));

		/// <summary>
		/// Raw JNI handle of the Java class, resolved lazily through _members.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the shared table makes the Java.Lang.Object base resolve members against
			// this type's Java class.
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this wrapper stands for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Wraps an existing Java reference; transfer says whether the wrapper takes over, copies
		/// or leaves the handle, which is how the GetObject calls below build Phrase results.
		/// </summary>
		internal Phrase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='Phrase']/method[@name='format' and count(parameter)=0]"
		[Register ("format", "()Ljava/lang/CharSequence;", "")]
		public unsafe global::Java.Lang.ICharSequence FormatFormatted ()
		{
			// The id must match the Java method name and JNI signature exactly;
			// "()Ljava/lang/CharSequence;" means no parameters and a CharSequence result, and a
			// mismatch fails at lookup time.
			const string __id = "format.()Ljava/lang/CharSequence;";
			try {
				// Passes null as the argument pointer since the method takes no parameters; the
				// call is dispatched virtually on this object's Java instance.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef makes the wrapper own and release the local reference; a Java
				// null result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		public string Format ()
		{
			// The null-conditional keeps a null Java result as a null string instead of throwing.
			return FormatFormatted ()?.ToString ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='Phrase']/method[@name='from' and count(parameter)=2 and parameter[1][@type='android.app.Fragment'] and parameter[2][@type='int']]"
		[Register ("from", "(Landroid/app/Fragment;I)Lio/intercom/android/sdk/utilities/Phrase;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Utilities.Phrase From (global::Android.App.Fragment f, int patternResourceId)
		{
			// All From overloads share the Java name "from"; only the signature in the id picks
			// which Java overload runs, here the Fragment one.
			const string __id = "from.(Landroid/app/Fragment;I)Lio/intercom/android/sdk/utilities/Phrase;";
			try {
				// Stack memory for two JNI arguments, released when the method returns, so no heap
				// allocation per call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null Fragment becomes IntPtr.Zero, which reaches Java as a null reference
				// rather than failing here.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) f)?.Handle ?? IntPtr.Zero);
				// Passed as a JNI int, matching the "I" in the signature.
				__args [1] = new JniArgumentValue (patternResourceId);
				// Static invocation against the class itself; no Phrase instance is needed yet.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Utilities.Phrase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps f reachable until the native call finishes, so the GC cannot collect it
				// and release its Java reference after Handle was read.
				GC.KeepAlive (f);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='Phrase']/method[@name='from' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("from", "(Landroid/content/Context;I)Lio/intercom/android/sdk/utilities/Phrase;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Utilities.Phrase From (global::Android.Content.Context c, int patternResourceId)
		{
			// Same marshalling as the Fragment overload; the id selects the Context variant.
			const string __id = "from.(Landroid/content/Context;I)Lio/intercom/android/sdk/utilities/Phrase;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) c)?.Handle ?? IntPtr.Zero);
				__args [1] = new JniArgumentValue (patternResourceId);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Utilities.Phrase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps c alive through the call for the same reason as the Fragment overload.
				GC.KeepAlive (c);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='Phrase']/method[@name='from' and count(parameter)=2 and parameter[1][@type='android.content.res.Resources'] and parameter[2][@type='int']]"
		[Register ("from", "(Landroid/content/res/Resources;I)Lio/intercom/android/sdk/utilities/Phrase;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Utilities.Phrase From (global::Android.Content.Res.Resources r, int patternResourceId)
		{
			// Same steps again; only the first parameter type in the signature differs.
			const string __id = "from.(Landroid/content/res/Resources;I)Lio/intercom/android/sdk/utilities/Phrase;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) r)?.Handle ?? IntPtr.Zero);
				__args [1] = new JniArgumentValue (patternResourceId);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Utilities.Phrase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps r alive until Java has used its handle.
				GC.KeepAlive (r);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='Phrase']/method[@name='from' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='int']]"
		[Register ("from", "(Landroid/view/View;I)Lio/intercom/android/sdk/utilities/Phrase;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Utilities.Phrase From (global::Android.Views.View v, int patternResourceId)
		{
			// View variant; like the others, a null argument is sent to Java as null.
			const string __id = "from.(Landroid/view/View;I)Lio/intercom/android/sdk/utilities/Phrase;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) v)?.Handle ?? IntPtr.Zero);
				__args [1] = new JniArgumentValue (patternResourceId);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Utilities.Phrase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps v alive until the call returns.
				GC.KeepAlive (v);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='Phrase']/method[@name='from' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[Register ("from", "(Ljava/lang/CharSequence;)Lio/intercom/android/sdk/utilities/Phrase;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Utilities.Phrase From (global::Java.Lang.ICharSequence pattern)
		{
			// Single-parameter overload that takes the pattern directly instead of a resource id.
			const string __id = "from.(Ljava/lang/CharSequence;)Lio/intercom/android/sdk/utilities/Phrase;";
			// Creates a new local JNI reference for the pattern, which this method owns and must
			// delete.
			IntPtr native_pattern = global::Android.Runtime.CharSequence.ToLocalJniHandle (pattern);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pattern);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Utilities.Phrase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleted in finally so the local reference is freed even when the Java call
				// throws; local references are a limited per-frame resource.
				JNIEnv.DeleteLocalRef (native_pattern);
				// Keeps the managed pattern alive until Java has read the handle derived from it.
				GC.KeepAlive (pattern);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='Phrase']/method[@name='from' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public static global::IO.Intercom.Android.Sdk.Utilities.Phrase From (string pattern)
		{
			// Wraps the .NET string in a Java string so the CharSequence overload can be reused;
			// null stays null and reaches Java as null.
			var native_pattern = (null == pattern ? null : new Java.Lang.String (pattern));
			var __ret = From ((global::Java.Lang.ICharSequence) native_pattern);
			// Releases the wrapper's Java reference right away instead of waiting for the GC.
			native_pattern?.Dispose ();
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='Phrase']/method[@name='into' and count(parameter)=1 and parameter[1][@type='android.widget.TextView']]"
		[Register ("into", "(Landroid/widget/TextView;)V", "")]
		public unsafe void Into (global::Android.Widget.TextView textView)
		{
			// The "V" in the signature means a void result, so there is nothing to wrap.
			const string __id = "into.(Landroid/widget/TextView;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object) textView)?.Handle ?? IntPtr.Zero);
				// Dispatched virtually on this instance, passing the TextView handle or
				// IntPtr.Zero for null.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (textView);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='Phrase']/method[@name='put' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("put", "(Ljava/lang/String;I)Lio/intercom/android/sdk/utilities/Phrase;", "")]
		public unsafe global::IO.Intercom.Android.Sdk.Utilities.Phrase Put (string key, int value)
		{
			// Signature (String, int): the key is sent as a Java string and the value as a JNI
			// int.
			const string __id = "put.(Ljava/lang/String;I)Lio/intercom/android/sdk/utilities/Phrase;";
			// NewString creates a Java string from the key as a local reference, so the .NET key
			// needs no KeepAlive.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (value);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The Phrase result is wrapped the same way as From results, taking ownership of
				// the returned local reference.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Utilities.Phrase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed in finally whether or not the call succeeds.
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='Phrase']/method[@name='put' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.CharSequence']]"
		[Register ("put", "(Ljava/lang/String;Ljava/lang/CharSequence;)Lio/intercom/android/sdk/utilities/Phrase;", "")]
		public unsafe global::IO.Intercom.Android.Sdk.Utilities.Phrase Put (string key, global::Java.Lang.ICharSequence value)
		{
			const string __id = "put.(Ljava/lang/String;Ljava/lang/CharSequence;)Lio/intercom/android/sdk/utilities/Phrase;";
			IntPtr native_key = JNIEnv.NewString (key);
			// The value gets its own local reference, separate from the key's.
			IntPtr native_value = global::Android.Runtime.CharSequence.ToLocalJniHandle (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Utilities.Phrase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both local references are deleted after the call, on success or failure.
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
				// value's handle was read to build native_value, so it must stay reachable until
				// here.
				GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='Phrase']/method[@name='put' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		public global::IO.Intercom.Android.Sdk.Utilities.Phrase Put (string key, string value)
		{
			// Converts a .NET string value to a Java string, then delegates to the CharSequence
			// overload; a null value is passed on as null.
			var native_value = (null == value ? null : new Java.Lang.String (value));
			var __ret = Put (key, (global::Java.Lang.ICharSequence) native_value);
			// Disposes the temporary Java string once the call has returned.
			native_value?.Dispose ();
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='Phrase']/method[@name='putOptional' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("putOptional", "(Ljava/lang/String;I)Lio/intercom/android/sdk/utilities/Phrase;", "")]
		public unsafe global::IO.Intercom.Android.Sdk.Utilities.Phrase PutOptional (string key, int value)
		{
			// Mirrors Put (String, int) but calls the Java method putOptional; only the id string
			// differs.
			const string __id = "putOptional.(Ljava/lang/String;I)Lio/intercom/android/sdk/utilities/Phrase;";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (value);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Utilities.Phrase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The key's local reference is freed in finally, as in Put.
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='Phrase']/method[@name='putOptional' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.CharSequence']]"
		[Register ("putOptional", "(Ljava/lang/String;Ljava/lang/CharSequence;)Lio/intercom/android/sdk/utilities/Phrase;", "")]
		public unsafe global::IO.Intercom.Android.Sdk.Utilities.Phrase PutOptional (string key, global::Java.Lang.ICharSequence value)
		{
			// Mirrors the CharSequence Put, again differing only in the method name within the id.
			const string __id = "putOptional.(Ljava/lang/String;Ljava/lang/CharSequence;)Lio/intercom/android/sdk/utilities/Phrase;";
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = global::Android.Runtime.CharSequence.ToLocalJniHandle (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Utilities.Phrase> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
				// Keeps value alive until the call that used its handle has finished.
				GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.utilities']/class[@name='Phrase']/method[@name='putOptional' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		public global::IO.Intercom.Android.Sdk.Utilities.Phrase PutOptional (string key, string value)
		{
			// String convenience overload; wraps, delegates to the CharSequence PutOptional, then
			// disposes the temporary wrapper.
			var native_value = (null == value ? null : new Java.Lang.String (value));
			var __ret = PutOptional (key, (global::Java.Lang.ICharSequence) native_value);
			native_value?.Dispose ();
			return __ret;
		}
	}
}
