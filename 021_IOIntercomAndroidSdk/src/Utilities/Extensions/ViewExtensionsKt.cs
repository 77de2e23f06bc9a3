/*
 * Exposes three static calls on view objects, each forwarding its single argument to the matching
 * static Java method through JNI: ClearDecorations takes a RecyclerView, and Hide and Show take a
 * View. Every call packs the argument's JNI handle into a one-slot stack buffer, invokes it
 * through the shared _members table, and keeps the managed wrapper alive until the call returns.
 * The class is sealed and its only constructor is internal, so callers use the static methods
 * rather than creating instances.
 */
using AndroidX.RecyclerView.Widget;
using Android.App;
using System;
using Android.Runtime;
using Android.Views;
using AndroidX.ViewPager.Widget;
using Android.Accounts;

namespace IO.Intercom.Android.Sdk.Utilities.Extensions {
 [global::Android.Runtime.RegisterAttribute("io/intercom/android/sdk/utilities/extensions/ViewExtensionsKt", DoNotGenerateAcw = true)]
 public sealed class ViewExtensionsKt : Java.Lang.Object {
  internal static nint class_ref {
   get {
    return _members.JniPeerType.PeerReference.Handle;
   }
  }
  [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
  public override Java.Interop.JniPeerMembers JniPeerMembers {
   get {
    return _members;
   }
  }
  [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
  protected override nint ThresholdClass {
   get {
    return _members.JniPeerType.PeerReference.Handle;
   }
  }
  [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
  protected override System.Type ThresholdType {
   get {
    return _members.ManagedPeerType;
   }
  }
  /// <summary>
  /// Used by the runtime to wrap an existing Java object handle; transfer says whether this peer
  /// takes ownership of that reference.
  /// </summary>
  internal ViewExtensionsKt(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) {
  }
  [global::Android.Runtime.RegisterAttribute("clearDecorations", "(Landroidx/recyclerview/widget/RecyclerView;)V", "")]
  public static unsafe void ClearDecorations(global::AndroidX.RecyclerView.Widget.RecyclerView obj) {
   try {
     // A single stack slot holds the argument, and a null view is sent as a zero handle, which
     // Java receives as null.
     Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
     *args = new Java.Interop.JniArgumentValue((object)obj == null ? System.IntPtr.Zero : ((Java.Lang.Object)obj).Handle);
     // The key joins the method name and its JNI signature with a dot and must match the Java
     // method exactly, or the lookup fails at run time.
     _members.StaticMethods.InvokeVoidMethod("clearDecorations.(Landroidx/recyclerview/widget/RecyclerView;)V", args);
   } finally {
    // Without this, the garbage collector could reclaim the wrapper, and with it the Java
    // reference, while the native call is still using the handle.
    System.GC.KeepAlive((object)obj);
   }
  }
  [global::Android.Runtime.RegisterAttribute("hide", "(Landroid/view/View;)V", "")]
  public static unsafe void Hide(global::Android.Views.View obj) {
   try {
     Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
     *args = new Java.Interop.JniArgumentValue((object)obj == null ? System.IntPtr.Zero : ((Java.Lang.Object)obj).Handle);
     _members.StaticMethods.InvokeVoidMethod("hide.(Landroid/view/View;)V", args);
   } finally {
    System.GC.KeepAlive((object)obj);
   }
  }
  [global::Android.Runtime.RegisterAttribute("show", "(Landroid/view/View;)V", "")]
  public static unsafe void Show(global::Android.Views.View obj) {
   try {
     Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
     *args = new Java.Interop.JniArgumentValue((object)obj == null ? System.IntPtr.Zero : ((Java.Lang.Object)obj).Handle);
     _members.StaticMethods.InvokeVoidMethod("show.(Landroid/view/View;)V", args);
   } finally {
    System.GC.KeepAlive((object)obj);
   }
  }
  /// <summary>
  /// Binds the JNI class name to this managed type, and every static call above looks up its Java
  /// method through this object.
  /// </summary>
  private static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/intercom/android/sdk/utilities/extensions/ViewExtensionsKt", typeof(ViewExtensionsKt));
 }
}
