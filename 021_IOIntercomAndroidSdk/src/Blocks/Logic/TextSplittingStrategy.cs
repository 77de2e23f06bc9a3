/*
 * Wraps the Java TextSplittingStrategy, whose apply turns one string into a list of strings, and
 * lets C# create instances or subclass it. The public constructor builds the Java object through
 * _members. Apply sends text to Java and wraps the returned java.util.List, and n_Apply carries
 * Java's calls to apply back into a managed override. The Register attributes and the connector
 * tie these paths together by the signature (Ljava/lang/String;)Ljava/util/List;.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;
using Java.Util;

namespace IO.Intercom.Android.Sdk.Blocks.Logic {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/logic/TextSplittingStrategy", DoNotGenerateAcw=true)]
	public partial class TextSplittingStrategy : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/logic/TextSplittingStrategy", typeof (TextSplittingStrategy));

		internal  new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:DynamicallyAccessedMembersAttribute", Justification = "The requirement is fullfilled in the constructor defined in _members.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:DynamicallyAccessedMembersAttribute", Justification = "The requirement is fullfilled in the constructor defined in _members.")]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:DynamicallyAccessedMembersAttribute", Justification = "The requirement is fullfilled in the constructor defined in _members.")]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		protected TextSplittingStrategy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.blocks.logic']/class[@name='TextSplittingStrategy']/constructor[@name='TextSplittingStrategy' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TextSplittingStrategy () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java object was created first and this
			// constructor is running for its peer; creating another Java instance would give the
			// peer a second object.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() makes a managed subclass create an instance of its own Java type,
			// so Java calls to apply can reach its override.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The peer takes over the new local reference before FinishCreateInstance, so any call
			// that step makes back into managed code finds this object.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the no-argument Java constructor signature.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate cb_apply_Ljava_lang_String_;
#pragma warning disable CA2000, CA1416, CA1422, CS0618 // https://github.com/dotnet/roslyn-analyzers/issues/6545, https://github.com/xamarin/xamarin-android/issues/8724
		/// <summary>
		/// Built on first request and reused as the connector named in Apply's Register attribute.
		/// </summary>
		static Delegate GetApply_Ljava_lang_String_Handler ()
		{
			if (cb_apply_Ljava_lang_String_ == null)
				cb_apply_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Apply_Ljava_lang_String_);
			return cb_apply_Ljava_lang_String_;
		}

		static IntPtr n_Apply_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_text)
		{
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Logic.TextSplittingStrategy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves native_text to the Java caller, and the text is copied into a
			// managed string before the override runs.
			string? text = global::Android.Runtime.JNIEnv.GetString (native_text, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<string?>? __ret = __this.Apply (text);
			// The result list goes back to Java as a new local reference owned by the caller.
			return global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (__ret);
		}
#pragma warning restore CA2000, CA1416, CA1422, CS0618
#pragma warning restore CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks.logic']/class[@name='TextSplittingStrategy']/method[@name='apply' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("apply", "(Ljava/lang/String;)Ljava/util/List;", "GetApply_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string?>? Apply (string? text)
		{
			// The Java string is freed in finally, whether or not apply throws.
			IntPtr native_text = global::Android.Runtime.JNIEnv.NewString (text);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_text);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("apply.(Ljava/lang/String;)Ljava/util/List;", this, __args);
				// TransferLocalRef hands the returned list reference to the JavaList wrapper,
				// which manages it from then on.
				return global::Android.Runtime.JavaList<string?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_text);
			}
		}

	}
}
