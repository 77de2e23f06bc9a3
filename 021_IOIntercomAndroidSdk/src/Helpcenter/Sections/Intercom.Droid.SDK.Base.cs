/*
 * Managed wrappers that expose three Java classes from a help-center sections package and two from
 * a component package, forwarding every member through JNI. Each wrapper keeps a static
 * peer-member table keyed by its Java class name, which resolves and caches method IDs; every
 * constructor, getter and copy call goes through that table. Arguments are turned into JNI local
 * references, passed in signature order, and released in a finally block, while results come back
 * as local references that the wrapper takes over and converts into managed strings, lists or
 * wrapper objects. The two component wrappers and the nested Companion wrappers only carry the
 * peer plumbing.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Helpcenter.Sections {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/helpcenter/sections/HelpCenterCollectionContent", DoNotGenerateAcw = true)]
	public sealed partial class HelpCenterCollectionContent : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent.Companion']"
		[global::Android.Runtime.Register ("io/intercom/android/sdk/helpcenter/sections/HelpCenterCollectionContent$Companion", DoNotGenerateAcw = true)]
		public sealed partial class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Peer-member table for the nested Java class whose name ends in $Companion; every
			/// lookup for this wrapper resolves against that class name, so the string must match
			/// the Java binary name exactly.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/helpcenter/sections/HelpCenterCollectionContent$Companion", typeof (Companion));
			/// <summary>
			/// Raw jclass handle of the Companion Java class, read from the shared peer-member
			/// table so the class is looked up once and reused.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Routes the base object's member lookups to this wrapper's own table instead of the
			/// base Java.Lang.Object table, so method IDs resolve against the Companion class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Gives the base object machinery the Java class handle for this wrapper's type, which
			/// it uses when deciding how calls on this peer are dispatched.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed counterpart of the threshold class, taken from the same peer-member table so
			/// both thresholds describe the same type.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Only path to a Companion wrapper: it wraps an existing Java object handle, and the
			/// transfer mode decides whether this wrapper takes over the given reference or leaves
			/// it with the caller.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// jclass handle of the outer Java class; it reads the static table declared just below,
		/// which is initialized before any instance or static member of the type runs.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Static peer-member table shared by every instance; method IDs cached here are reused
		/// across calls, keyed by the name-and-signature strings used in each member.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/helpcenter/sections/HelpCenterCollectionContent", typeof (HelpCenterCollectionContent));

		/// <summary>
		/// Makes the instance methods below resolve through this class's table, which is why each
		/// call can pass just an id string and the target object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Java class handle reported to the base object machinery as this wrapper's threshold.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type matching the threshold class above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one returned from the copy call
		/// through the object lookup; no Java constructor runs here.
		/// </summary>
		internal HelpCenterCollectionContent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/constructor[@name='HelpCenterCollectionContent' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.List'] and parameter[5][@type='java.util.List']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/util/List;)V", "")]
		public unsafe HelpCenterCollectionContent (string? collectionId, string? title, string? summary, global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle>? helpCenterArticles, global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterSection>? helpCenterSections)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, a Java object already backs this wrapper, so the
			// code returns before creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// Each string argument becomes a JNI local reference to a new Java string; these
			// locals live only until the finally block deletes them.
			var native_collectionId = global::Android.Runtime.JNIEnv.NewString (collectionId);
			var native_title = global::Android.Runtime.JNIEnv.NewString (title);
			var native_summary = global::Android.Runtime.JNIEnv.NewString (summary);
			// Converts each managed list into a local reference to a Java List so it can be passed
			// under the java/util/List slots of the signature.
			var native_helpCenterArticles = global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle>.ToLocalJniHandle (helpCenterArticles);
			var native_helpCenterSections = global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterSection>.ToLocalJniHandle (helpCenterSections);
			try {
				// Five argument slots on the stack, filled in the exact order of the JNI
				// signature: three strings, then the article list, then the section list; swapping
				// slots would hand Java a value of the wrong type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_collectionId);
				__args [1] = new JniArgumentValue (native_title);
				__args [2] = new JniArgumentValue (native_summary);
				__args [3] = new JniArgumentValue (native_helpCenterArticles);
				__args [4] = new JniArgumentValue (native_helpCenterSections);
				// Allocates the Java object for this wrapper's runtime type using the
				// five-argument constructor signature and returns a local reference to it.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/util/List;)V", this.GetType (), __args);
				// Attaches the new Java object to this wrapper and takes over the local reference,
				// so the finally block must not delete it as well.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and arguments; it runs after the
				// handle is set, because it needs this wrapper already bound to its Java object.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/util/List;)V", this, __args);
			} finally {
				// Local references are deleted whether or not construction threw, so repeated
				// construction on a thread that stays in managed code does not fill the JNI local
				// reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_collectionId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_title);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_summary);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_helpCenterArticles);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_helpCenterSections);
				// Keeps both managed lists reachable until the Java call and cleanup are done, so
				// the collector cannot finalize them while their Java handles are still being
				// used.
				GC.KeepAlive (helpCenterArticles);
				GC.KeepAlive (helpCenterSections);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string? Component2 ()
		{
			// The id string joins the Java method name and its JNI signature; the peer-member
			// table uses it to look up and cache the method ID.
			const string __id = "component2.()Ljava/lang/String;";

			// A nonvirtual call hits this exact Java class's method, which fits the sealed
			// wrapper; it passes no arguments and returns a local reference to a Java string.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Converts the returned Java string into a managed string and releases the local
			// reference in the same step, so nothing further needs deleting.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='getCollectionId' and count(parameter)=0]"
		public unsafe string? CollectionId {
			// Registration ties the getter to the Java method getCollectionId with a no-argument,
			// string-returning signature.
			[global::Android.Runtime.Register ("getCollectionId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCollectionId.()Ljava/lang/String;";

				// Reads the collection id that was supplied as the first constructor argument or
				// to copy, and turns the returned local reference into a managed string.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='getHelpCenterArticles' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle> HelpCenterArticles {
			[global::Android.Runtime.Register ("getHelpCenterArticles", "()Ljava/util/List;", "")]
			get {
				const string __id = "getHelpCenterArticles.()Ljava/util/List;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Wraps the returned Java List in a managed IList and takes over its local
				// reference; items are exposed as article wrappers.
				return global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='getHelpCenterSections' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterSection> HelpCenterSections {
			[global::Android.Runtime.Register ("getHelpCenterSections", "()Ljava/util/List;", "")]
			get {
				const string __id = "getHelpCenterSections.()Ljava/util/List;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Same list wrapping as the article getter, but with section wrappers, matching
				// the fifth constructor argument.
				return global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterSection>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='getSummary' and count(parameter)=0]"
		public unsafe string? Summary {
			[global::Android.Runtime.Register ("getSummary", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSummary.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Reads the summary string, the third string argument of the constructor and copy,
				// through the same nonvirtual call and string conversion.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='getTitle' and count(parameter)=0]"
		public unsafe string? Title {
			[global::Android.Runtime.Register ("getTitle", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getTitle.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Reads the title, the second string argument in the constructor's signature,
				// releasing the returned local reference during conversion.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			const string __id = "component1.()Ljava/lang/String;";

			// By name and JNI signature this is the first positional accessor, a string that lines
			// up with the constructor's first argument.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='component3' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component3", "()Ljava/lang/String;", "")]
		public unsafe string? Component3 ()
		{
			const string __id = "component3.()Ljava/lang/String;";

			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='component4' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component4", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle>? Component4 ()
		{
			// The fourth positional accessor; its List return type lines up with the fourth
			// constructor argument, the article list.
			const string __id = "component4.()Ljava/util/List;";

			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Wraps the returned Java List as a managed IList of article wrappers and takes over
			// the local reference.
			return global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='component5' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component5", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterSection>? Component5 ()
		{
			const string __id = "component5.()Ljava/util/List;";

			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// The fifth positional accessor, returning the section list that lines up with the
			// fifth constructor argument.
			return global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterSection>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterCollectionContent']/method[@name='copy' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.List'] and parameter[5][@type='java.util.List']]"
		[global::Android.Runtime.Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/util/List;)Lio/intercom/android/sdk/helpcenter/sections/HelpCenterCollectionContent;", "")]
		public unsafe IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterCollectionContent? Copy (string? collectionId, string? title, string? summary, global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle>? helpCenterArticles, global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterSection>? helpCenterSections)
		{
			// Java copy method taking the same five values as the constructor and returning a new
			// instance of this class; the id string is the cache key.
			const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/util/List;)Lio/intercom/android/sdk/helpcenter/sections/HelpCenterCollectionContent;";
			var native_collectionId = global::Android.Runtime.JNIEnv.NewString (collectionId);
			var native_title = global::Android.Runtime.JNIEnv.NewString (title);
			var native_summary = global::Android.Runtime.JNIEnv.NewString (summary);
			var native_helpCenterArticles = global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle>.ToLocalJniHandle (helpCenterArticles);
			var native_helpCenterSections = global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterSection>.ToLocalJniHandle (helpCenterSections);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_collectionId);
				__args [1] = new JniArgumentValue (native_title);
				__args [2] = new JniArgumentValue (native_summary);
				__args [3] = new JniArgumentValue (native_helpCenterArticles);
				__args [4] = new JniArgumentValue (native_helpCenterSections);
				// Calls copy on this Java object with the five marshalled arguments in signature
				// order; the result is a local reference to the new Java object.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Maps the returned Java object to a managed wrapper and takes over its local
				// reference; it is created through the internal handle constructor, not the public
				// one.
				return global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterCollectionContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The finally block runs after the return value has been computed, so the argument
				// local references are freed only once the call and the result mapping are
				// finished.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_collectionId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_title);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_summary);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_helpCenterArticles);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_helpCenterSections);
				// Both list arguments stay reachable through the copy call, matching the
				// constructor's handling.
				GC.KeepAlive (helpCenterArticles);
				GC.KeepAlive (helpCenterSections);
			}
		}

	}
}

namespace IO.Intercom.Android.Sdk.Helpcenter.Sections {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterSection']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/helpcenter/sections/HelpCenterSection", DoNotGenerateAcw = true)]
	public sealed partial class HelpCenterSection : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterSection.Companion']"
		[global::Android.Runtime.Register ("io/intercom/android/sdk/helpcenter/sections/HelpCenterSection$Companion", DoNotGenerateAcw = true)]
		public sealed partial class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Peer-member table for the Companion of the section class, resolved by its $Companion
			/// Java name.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/helpcenter/sections/HelpCenterSection$Companion", typeof (Companion));
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		/// <summary>
		/// jclass handle for the section class, drawn from the static table below.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Peer-member table shared by all section wrappers; the two constructors, the getters and
		/// copy all resolve their method IDs through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/helpcenter/sections/HelpCenterSection", typeof (HelpCenterSection));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java section object, for example one produced by copy or found inside
		/// a list returned by the collection class.
		/// </summary>
		internal HelpCenterSection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterSection']/constructor[@name='HelpCenterSection' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe HelpCenterSection ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Starts construction with the no-argument signature and null arguments, since there
			// are no values to marshal.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Takes over the new object's local reference before construction is finished.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the no-argument constructor on the bound Java object; it must come after the
			// handle is set.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterSection']/constructor[@name='HelpCenterSection' and count(parameter)=2 and parameter[1][@type='java.util.List'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;Ljava/lang/String;)V", "")]
		public unsafe HelpCenterSection (global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle>? helpCenterArticles, string? title)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same already-bound check as the no-argument constructor, so an attached Java object
			// is never replaced.
			if (Handle != IntPtr.Zero)
				return;

			// Argument order here is list first, then title, which is the reverse of the
			// collection class, where strings come before lists.
			var native_helpCenterArticles = global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle>.ToLocalJniHandle (helpCenterArticles);
			var native_title = global::Android.Runtime.JNIEnv.NewString (title);
			try {
				// Two slots, holding the article list and then the title, as the signature
				// requires.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_helpCenterArticles);
				__args [1] = new JniArgumentValue (native_title);
				// Creates the Java section object with the list-and-string constructor signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;Ljava/lang/String;)V", this.GetType (), __args);
				// Binds this wrapper to the new Java object and takes over its local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees both argument local references even if construction throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_helpCenterArticles);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_title);
				// Only the article list is kept alive here; the title argument is a managed string
				// and is not held back.
				GC.KeepAlive (helpCenterArticles);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterSection']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string? Component2 ()
		{
			// Second positional accessor of the section class; its string return lines up with the
			// title argument.
			const string __id = "component2.()Ljava/lang/String;";

			// Nonvirtual call to component2 with no arguments, returning a Java string reference.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterSection']/method[@name='getHelpCenterArticles' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle> HelpCenterArticles {
			[global::Android.Runtime.Register ("getHelpCenterArticles", "()Ljava/util/List;", "")]
			get {
				const string __id = "getHelpCenterArticles.()Ljava/util/List;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Returns the section's articles as a managed IList wrapping the Java List, with
				// ownership of the local reference passed to the wrapper.
				return global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterSection']/method[@name='getTitle' and count(parameter)=0]"
		public unsafe string? Title {
			[global::Android.Runtime.Register ("getTitle", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getTitle.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Converts the title string and releases the returned local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterSection']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle>? Component1 ()
		{
			// First positional accessor; its List return matches the constructor's first argument,
			// the article list.
			const string __id = "component1.()Ljava/util/List;";

			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Wraps the returned list and takes over its local reference, giving the same view the
			// article getter gives.
			return global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.sections']/class[@name='HelpCenterSection']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='java.util.List'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("copy", "(Ljava/util/List;Ljava/lang/String;)Lio/intercom/android/sdk/helpcenter/sections/HelpCenterSection;", "")]
		public unsafe IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterSection? Copy (global::System.Collections.Generic.IList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle>? helpCenterArticles, string? title)
		{
			// Java copy takes the list and then the title and returns a new section object; the
			// string is also the cache key.
			const string __id = "copy.(Ljava/util/List;Ljava/lang/String;)Lio/intercom/android/sdk/helpcenter/sections/HelpCenterSection;";
			var native_helpCenterArticles = global::Android.Runtime.JavaList<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterArticle>.ToLocalJniHandle (helpCenterArticles);
			var native_title = global::Android.Runtime.JNIEnv.NewString (title);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_helpCenterArticles);
				__args [1] = new JniArgumentValue (native_title);
				// Invokes copy on this Java object with the two marshalled arguments.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Turns the returned Java object into a section wrapper and takes over its local
				// reference.
				return global::Java.Lang.Object.GetObject<IO.Intercom.Android.Sdk.Helpcenter.Sections.HelpCenterSection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Argument locals are freed after the result has been mapped, on both normal and
				// exceptional exit.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_helpCenterArticles);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_title);
				// Keeps the managed article list reachable until the copy call and cleanup finish.
				GC.KeepAlive (helpCenterArticles);
			}
		}

	}
}

namespace IO.Intercom.Android.Sdk.Helpcenter.Component {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.component']/class[@name='HelpCenterUiComponentsKt']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/helpcenter/component/HelpCenterUiComponentsKt", DoNotGenerateAcw = true)]
	public sealed partial class HelpCenterUiComponentsKt : global::Java.Lang.Object {

		/// <summary>
		/// Peer-member table for a Java class that this wrapper gives no callable members, so the
		/// table only backs the class handle and thresholds.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/helpcenter/component/HelpCenterUiComponentsKt", typeof (HelpCenterUiComponentsKt));

		/// <summary>
		/// jclass handle for this class, resolved once through the static table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal constructor and no public one, so instances only come from wrapping a Java
		/// object handle that already exists.
		/// </summary>
		internal HelpCenterUiComponentsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}

namespace IO.Intercom.Android.Sdk.Helpcenter.Component {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.intercom.android.sdk.helpcenter.component']/class[@name='TeammateHelpKt']"
	[global::Android.Runtime.Register ("io/intercom/android/sdk/helpcenter/component/TeammateHelpKt", DoNotGenerateAcw = true)]
	public sealed partial class TeammateHelpKt : global::Java.Lang.Object {

		/// <summary>
		/// Peer-member table for the second component class; like the previous class it has no
		/// methods to resolve.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/intercom/android/sdk/helpcenter/component/TeammateHelpKt", typeof (TeammateHelpKt));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; without a public constructor, managed code cannot create
		/// one directly.
		/// </summary>
		internal TeammateHelpKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
