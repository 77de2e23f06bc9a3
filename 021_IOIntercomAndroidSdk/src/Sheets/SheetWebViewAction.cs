/*
 * Wraps a Java SheetWebViewAction object that holds a type string and two optional string-keyed
 * maps, payload and metaData. The public constructor converts its arguments to JNI local
 * references, creates the Java instance, and then frees those references. Each property getter
 * calls the matching Java getter through virtual dispatch and converts the result back to .NET.
 * The static n_ callbacks, found through the handler names in the Register attributes, let Java
 * calls reach a managed override of those getters.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Sheets {

	[global::Android.Runtime.Register ("io/intercom/android/sdk/sheets/SheetWebViewAction", DoNotGenerateAcw=true)]
	public class SheetWebViewAction : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class and member lookups for this type; class_ref, JniPeerMembers and
		/// both threshold members all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/sheets/SheetWebViewAction", typeof (SheetWebViewAction));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Used by the runtime to wrap an existing Java reference; transfer decides whether this
		/// wrapper takes ownership of that handle.
		/// </summary>
		protected SheetWebViewAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/util/Map;Ljava/util/Map;)V", "")]
		public unsafe SheetWebViewAction (string type, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? payload, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? metaData)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer already exists for this object, so construction
			// stops here and a second Java object is not created.
			if (Handle != IntPtr.Zero)
				return;

			global::System.IntPtr native_type = global::Android.Runtime.JNIEnv.NewString (type);
			// Each map becomes a local Java reference that must be released in the finally block
			// below.
			IntPtr native_payload = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (payload);
			IntPtr native_metaData = global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (metaData);
			try {
				// The three arguments follow the order in the JNI signature: String, Map, Map.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_type);
				__args [1] = new JniArgumentValue (native_payload);
				__args [2] = new JniArgumentValue (native_metaData);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/util/Map;Ljava/util/Map;)V", ((object) this).GetType (), __args);
				// The new local reference is bound to this wrapper before FinishCreateInstance
				// runs, so the finishing step operates on a live handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/util/Map;Ljava/util/Map;)V", this, __args);
			} finally {
				// The local references are deleted even if construction throws, so repeated
				// failures do not leave entries in the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_type);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_payload);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_metaData);
				// Java received only converted handles, so the managed dictionaries are kept
				// reachable until the native calls have returned.
				GC.KeepAlive (payload);
				GC.KeepAlive (metaData);
			}
		}

		/// <summary>
		/// The delegate is created on first request and then reused for every later call from Java.
		/// </summary>
		static Delegate? cb_getMetaData;
#pragma warning disable 0169
		static Delegate GetGetMetaDataHandler ()
		{
			if (cb_getMetaData == null)
				cb_getMetaData = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMetaData));
			return cb_getMetaData;
		}

		/// <summary>
		/// Java calls to getMetaData arrive here. The managed wrapper is looked up without taking
		/// ownership of native__this, its possibly overridden MetaData is read, and the result goes
		/// back to Java as a new local map reference.
		/// </summary>
		static IntPtr n_GetMetaData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Sheets.SheetWebViewAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (__this.MetaData);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? MetaData {
			[global::Android.Runtime.Register ("getMetaData", "()Ljava/util/Map;", "GetGetMetaDataHandler")]
			get {
				const string __id = "getMetaData.()Ljava/util/Map;";
				// Virtual dispatch on the Java side, so an override of getMetaData in a Java
				// subclass is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the returned local reference to the dictionary wrapper,
				// which then owns it and releases it.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getPayload;
#pragma warning disable 0169
		static Delegate GetGetPayloadHandler ()
		{
			if (cb_getPayload == null)
				cb_getPayload = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPayload));
			return cb_getPayload;
		}

		static IntPtr n_GetPayload (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Sheets.SheetWebViewAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle (__this.Payload);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? Payload {
			[global::Android.Runtime.Register ("getPayload", "()Ljava/util/Map;", "GetGetPayloadHandler")]
			get {
				const string __id = "getPayload.()Ljava/util/Map;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetType));
			return cb_getType;
		}

		/// <summary>
		/// Follows the same pattern as n_GetMetaData, except the value goes back to Java as a newly
		/// created Java string.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Sheets.SheetWebViewAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.Type);
		}
#pragma warning restore 0169

		public virtual unsafe string? Type {
			[global::Android.Runtime.Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
