/*
 * Exposes the Java ParagraphView, a subclass of AppCompatTextView, to .NET; it adds no members of
 * its own, so all text-view behaviour comes from the base class.
 */
using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Blocks.Views
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.blocks.views']/class[@name='ParagraphView']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/blocks/views/ParagraphView", DoNotGenerateAcw=true)]
	public class ParagraphView : global::AndroidX.AppCompat.Widget.AppCompatTextView
	{

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// No public constructor is declared; this one wraps a ParagraphView that already exists in
		/// Java, and transfer decides who owns the reference.
		/// </summary>
		protected ParagraphView (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Binds the JNI class name to this type; class_ref, ThresholdClass and ThresholdType all
		/// read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/intercom/android/sdk/blocks/views/ParagraphView", typeof (ParagraphView));
	}
}
