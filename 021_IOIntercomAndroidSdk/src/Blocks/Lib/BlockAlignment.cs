/*
 * Exposes the Java enum BlockAlignment to C#. Center, Left, Right, ValueOf, AlignValueOf and
 * Values all reach static Java members through the shared _members table and wrap what comes back
 * as a managed peer. Gravity is abstract here, so Java constants surface as BlockAlignmentInvoker,
 * whose getter calls the Java getGravity. n_GetGravity carries Java calls on getGravity back into
 * a managed override. The local references these methods create are released before they return,
 * either in a finally block or by handing them over with TransferLocalRef.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;
using Android.Content.Res;
using Java.Lang;

namespace IO.Intercom.Android.Sdk.Blocks.Lib {
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/lib/BlockAlignment", DoNotGenerateAcw=true)]
	public abstract partial class BlockAlignment : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockAlignment']/field[@name='CENTER']"
		[Register ("CENTER")]
		public static global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockAlignment Center {
			get {
				// The id joins the Java field name with its type signature, and _members resolves
				// the field by this string, so it must match the Java declaration exactly or the
				// read fails.
				const string __id = "CENTER.Lio/intercom/android/sdk/blocks/lib/BlockAlignment;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference from GetObjectValue to the wrapper,
				// which then releases it; the field is read through JNI on every access, not
				// stored on the managed side.
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockAlignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockAlignment']/field[@name='LEFT']"
		[Register ("LEFT")]
		public static global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockAlignment Left {
			get {
				// Same lookup as Center, keyed on the LEFT field.
				const string __id = "LEFT.Lio/intercom/android/sdk/blocks/lib/BlockAlignment;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockAlignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockAlignment']/field[@name='RIGHT']"
		[Register ("RIGHT")]
		public static global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockAlignment Right {
			get {
				const string __id = "RIGHT.Lio/intercom/android/sdk/blocks/lib/BlockAlignment;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockAlignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// One table per Java class resolves the class from the path string and the field and
		/// method IDs by their id strings, for every member here; the Type argument ties that Java
		/// class to BlockAlignment.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/lib/BlockAlignment", typeof (BlockAlignment));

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
				// ThresholdClass and ThresholdType mark the hierarchy level this binding stands
				// for, which the runtime compares with an instance's actual type when choosing
				// between virtual and non-virtual Java calls.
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

		/// <summary>
		/// Wraps an existing Java object, and transfer decides whether the peer takes over the
		/// given reference; with no public constructor, C# code cannot create new constants.
		/// </summary>
		protected BlockAlignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate? cb_getGravity;
#pragma warning disable CA2000, CA1416, CA1422, CS0618 // https://github.com/dotnet/roslyn-analyzers/issues/6545, https://github.com/xamarin/xamarin-android/issues/8724
		/// <summary>
		/// Named as the connector in Gravity's Register attribute; the delegate is built on first
		/// request and the same one is handed out afterwards.
		/// </summary>
		static Delegate GetGetGravityHandler ()
		{
			if (cb_getGravity == null)
				cb_getGravity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetGravity);
			return cb_getGravity;
		}

		static int n_GetGravity (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI caller still owns native__this; the lookup finds the
			// managed peer, and reading Gravity then runs that peer's override.
			var __this = global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.BlockAlignment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Gravity;
		}
#pragma warning restore CA2000, CA1416, CA1422, CS0618
#pragma warning restore CA1422

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockAlignment']/method[@name='alignValueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("alignValueOf", "(Ljava/lang/String;)Lio/intercom/android/sdk/blocks/lib/BlockAlignment;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockAlignment AlignValueOf (string? align)
		{
			// The Java string made here is deleted in the finally block, so its local reference is
			// freed even when the Java method throws.
			IntPtr native_align = global::Android.Runtime.JNIEnv.NewString (align);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_align);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("alignValueOf.(Ljava/lang/String;)Lio/intercom/android/sdk/blocks/lib/BlockAlignment;", __args);
				// The null-forgiving operator only affects nullability analysis; unlike ValueOf,
				// this result is declared non-nullable.
				return global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.BlockAlignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_align);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockAlignment']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lio/intercom/android/sdk/blocks/lib/BlockAlignment;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockAlignment? ValueOf (string? name)
		{
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's standard enum valueOf matches name exactly against the constant names, so
				// "LEFT" yields the same Java constant that Left reads, and a name with no match
				// makes Java throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/intercom/android/sdk/blocks/lib/BlockAlignment;", __args);
				return global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Blocks.Lib.BlockAlignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockAlignment']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lio/intercom/android/sdk/blocks/lib/BlockAlignment;", "")]
		public static unsafe global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockAlignment[] Values ()
		{
			// Java's values() returns the constants in declaration order; GetArray builds a
			// managed BlockAlignment array from it and, through TransferLocalRef, frees the Java
			// array reference.
			return (global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockAlignment[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lio/intercom/android/sdk/blocks/lib/BlockAlignment;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Intercom.Android.Sdk.Blocks.Lib.BlockAlignment));
		}

		/// <summary>
		/// The Register on the getter names GetGetGravityHandler as the connector, so a Java
		/// getGravity call on a managed subclass reaches its override, while BlockAlignmentInvoker
		/// serves the plain Java constants.
		/// </summary>
		public abstract global::System.Int32 Gravity {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockAlignment']/method[@name='getGravity' and count(parameter)=0]"
			[Register ("getGravity", "()I", "GetGetGravityHandler")] get;
		}
	}

	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/lib/BlockAlignment", DoNotGenerateAcw=true)]
	internal partial class BlockAlignmentInvoker : BlockAlignment {

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:DynamicallyAccessedMembersAttribute", Justification = "The requirement is fullfilled in the constructor defined in _members.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:DynamicallyAccessedMembersAttribute", Justification = "The requirement is fullfilled in the constructor defined in _members.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java BlockAlignment reference is wrapped, since the abstract base type
		/// cannot be instantiated itself.
		/// </summary>
		public BlockAlignmentInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override unsafe global::System.Int32 Gravity {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks.lib']/class[@name='BlockAlignment']/method[@name='getGravity' and count(parameter)=0]"
			[Register ("getGravity", "()I", "GetGetGravityHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getGravity.()I", this, null);
			}
		}

		/// <summary>
		/// Same Java class path as BlockAlignment's table, but mapped to the invoker type, which
		/// ThresholdType then reports.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/lib/BlockAlignment", typeof (BlockAlignmentInvoker));
	}
}
