/*
 * Wraps three Java utility classes so managed code can call their static helpers. ValidatorUtil
 * checks an application together with two strings, ViewUtils acts on views, listeners and
 * runnables, and WindowUtils reads an int from a Resources object. Each class holds a static
 * _members table naming its Java class. Every static method packs its arguments into a stack
 * buffer, calls the Java method by name and signature, and keeps the passed wrappers alive until
 * the call ends. Strings differ: they are first copied into Java strings whose local references
 * are freed afterwards. Each class can also be constructed, which creates a matching Java object
 * through its no-argument constructor.
 */
using AndroidX.RecyclerView.Widget;
using Android.App;
using System;
using Android.Runtime;
using Android.Views;
using AndroidX.ViewPager.Widget;
using Android.Accounts;
using Android.Content;
using Java.Interop;
using Android.Content.Res;
using Android;
using Android.Database;
using Android.Graphics.Drawables;
using Android.OS;
using Java.Util;
using Java.Lang;
using Android.Graphics;
using Android.Media;
using Android.Net;
using AndroidX.Fragment.App;
using Android.Provider;
using Android.Util;
using Android.Database.Sqlite;
using Java.IO;

namespace IO.Intercom.Android.Sdk.Utilities {
 [global::Android.Runtime.RegisterAttribute("io/intercom/android/sdk/utilities/ValidatorUtil", DoNotGenerateAcw = true)]
 public class ValidatorUtil : Java.Lang.Object {
  /// <summary>
  /// This is the handle of the Java class itself, read from _members and not tied to any instance.
  /// </summary>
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
  /// Wraps an existing Java object; it is protected so subclasses can chain to it, and transfer
  /// decides whether this peer owns the passed reference.
  /// </summary>
  protected ValidatorUtil(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) {
  }
  [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
  public unsafe ValidatorUtil() : base(System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer) {
   // A non-zero handle means the peer was already bound during base construction, so no second
   // Java object is created.
   if (base.Handle != System.IntPtr.Zero) {
    return;
   }
   // base.GetType() passes the runtime type, so a managed subclass is created with its own Java
   // class rather than ValidatorUtil's.
   Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", base.GetType(), null);
   // TransferLocalRef makes this peer the owner of the returned reference, so it must not be
   // deleted separately afterwards.
   base.SetHandle(reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
   _members.InstanceMethods.FinishCreateInstance("()V", (Java.Interop.IJavaPeerable)this, null);
  }
  [global::Android.Runtime.RegisterAttribute("isValidConstructorParams", "(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;)Z", "")]
  public static unsafe bool IsValidConstructorParams(global::Android.App.Application application, string apiKey, string appId) {
   // Each string becomes a new Java string held by a local reference, and a null string gives a
   // zero handle, so Java sees null.
   nint apiKeyRef = global::Android.Runtime.JNIEnv.NewString(apiKey);
   nint appIdRef = global::Android.Runtime.JNIEnv.NewString(appId);
   try {
     // The three slots follow the Java parameter order (application, apiKey, appId), and swapping
     // them would pass the wrong values to the check.
     Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[3];
     *args = new Java.Interop.JniArgumentValue((object)application == null ? System.IntPtr.Zero : ((Java.Lang.Object)application).Handle);
     args[1] = new Java.Interop.JniArgumentValue(apiKeyRef);
     args[2] = new Java.Interop.JniArgumentValue(appIdRef);
     // The Java boolean is returned unchanged, and a Java exception surfaces as a managed
     // exception after the finally block has run.
     return _members.StaticMethods.InvokeBooleanMethod("isValidConstructorParams.(Landroid/app/Application;Ljava/lang/String;Ljava/lang/String;)Z", args);
   } finally {
    // These local references were created by this method, so it frees them; otherwise repeated
    // calls on one thread would keep filling the JNI local reference table.
    global::Android.Runtime.JNIEnv.DeleteLocalRef(apiKeyRef);
    global::Android.Runtime.JNIEnv.DeleteLocalRef(appIdRef);
    // The application wrapper is kept alive so its handle stays valid for the whole call.
    System.GC.KeepAlive((object)application);
   }
  }
  /// <summary>
  /// Binds the ValidatorUtil Java class name to this managed type for method lookups.
  /// </summary>
  private static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/intercom/android/sdk/utilities/ValidatorUtil", typeof(ValidatorUtil));
 }

 [global::Android.Runtime.RegisterAttribute("io/intercom/android/sdk/utilities/ViewUtils", DoNotGenerateAcw = true)]
 public class ViewUtils : Java.Lang.Object {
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
  protected ViewUtils(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) {
  }
  [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
  public unsafe ViewUtils() : base(System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer) {
   if (base.Handle != System.IntPtr.Zero) {
    return;
   }
   Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", base.GetType(), null);
   base.SetHandle(reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
   _members.InstanceMethods.FinishCreateInstance("()V", (Java.Interop.IJavaPeerable)this, null);
  }
  [global::Android.Runtime.RegisterAttribute("removeGlobalLayoutListener", "(Landroid/view/View;Landroid/view/ViewTreeObserver$OnGlobalLayoutListener;)V", "")]
  public static unsafe void RemoveGlobalLayoutListener(global::Android.Views.View view, global::Android.Views.ViewTreeObserver.IOnGlobalLayoutListener listener) {
   try {
     Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[2];
     *args = new Java.Interop.JniArgumentValue((object)view == null ? System.IntPtr.Zero : ((Java.Lang.Object)view).Handle);
     // The listener is cast through Java.Lang.Object to read its handle, so an implementation not
     // derived from Java.Lang.Object throws InvalidCastException here, while null is sent as a
     // zero handle.
     args[1] = new Java.Interop.JniArgumentValue((object)listener == null ? System.IntPtr.Zero : ((Java.Lang.Object)(object)listener).Handle);
     _members.StaticMethods.InvokeVoidMethod("removeGlobalLayoutListener.(Landroid/view/View;Landroid/view/ViewTreeObserver$OnGlobalLayoutListener;)V", args);
   } finally {
    System.GC.KeepAlive((object)view);
    // Both wrappers are kept alive because either handle could otherwise be released mid-call.
    System.GC.KeepAlive((object)listener);
   }
  }
  [global::Android.Runtime.RegisterAttribute("requestLayoutIfPossible", "(Landroid/view/View;)V", "")]
  public static unsafe void RequestLayoutIfPossible(global::Android.Views.View view) {
   try {
     Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
     *args = new Java.Interop.JniArgumentValue((object)view == null ? System.IntPtr.Zero : ((Java.Lang.Object)view).Handle);
     _members.StaticMethods.InvokeVoidMethod("requestLayoutIfPossible.(Landroid/view/View;)V", args);
   } finally {
    System.GC.KeepAlive((object)view);
   }
  }
  [global::Android.Runtime.RegisterAttribute("setOverScrollColour", "(Landroidx/recyclerview/widget/RecyclerView;I)V", "")]
  public static unsafe void SetOverScrollColour(global::AndroidX.RecyclerView.Widget.RecyclerView view, int color) {
   try {
     // The colour needs no handle or KeepAlive because it is passed by value as a Java int.
     Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[2];
     *args = new Java.Interop.JniArgumentValue((object)view == null ? System.IntPtr.Zero : ((Java.Lang.Object)view).Handle);
     args[1] = new Java.Interop.JniArgumentValue(color);
     _members.StaticMethods.InvokeVoidMethod("setOverScrollColour.(Landroidx/recyclerview/widget/RecyclerView;I)V", args);
   } finally {
    System.GC.KeepAlive((object)view);
   }
  }
  [global::Android.Runtime.RegisterAttribute("waitForViewAttachment", "(Landroid/view/View;Ljava/lang/Runnable;)V", "")]
  public static unsafe void WaitForViewAttachment(global::Android.Views.View view, global::Java.Lang.IRunnable runnable) {
   try {
     Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[2];
     *args = new Java.Interop.JniArgumentValue((object)view == null ? System.IntPtr.Zero : ((Java.Lang.Object)view).Handle);
     // The runnable follows the same cast rule as the listener above: it must derive from
     // Java.Lang.Object, and null becomes a zero handle.
     args[1] = new Java.Interop.JniArgumentValue((object)runnable == null ? System.IntPtr.Zero : ((Java.Lang.Object)(object)runnable).Handle);
     _members.StaticMethods.InvokeVoidMethod("waitForViewAttachment.(Landroid/view/View;Ljava/lang/Runnable;)V", args);
   } finally {
    System.GC.KeepAlive((object)view);
    // KeepAlive protects the runnable wrapper only until this call returns, not during any later
    // use the Java side makes of it.
    System.GC.KeepAlive((object)runnable);
   }
  }
  /// <summary>
  /// Binds the ViewUtils Java class name to this managed type for method lookups.
  /// </summary>
  private static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/intercom/android/sdk/utilities/ViewUtils", typeof(ViewUtils));
 }

 [global::Android.Runtime.RegisterAttribute("io/intercom/android/sdk/utilities/WindowUtils", DoNotGenerateAcw = true)]
 public class WindowUtils : Java.Lang.Object {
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
  protected WindowUtils(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) {
  }
  [global::Android.Runtime.RegisterAttribute(".ctor", "()V", "")]
  public unsafe WindowUtils() : base(System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer) {
   if (base.Handle != System.IntPtr.Zero) {
    return;
   }
   Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", base.GetType(), null);
   base.SetHandle(reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
   _members.InstanceMethods.FinishCreateInstance("()V", (Java.Interop.IJavaPeerable)this, null);
  }
  [global::Android.Runtime.RegisterAttribute("getStatusBarHeight", "(Landroid/content/res/Resources;)I", "")]
  public static unsafe int GetStatusBarHeight(global::Android.Content.Res.Resources resources) {
   try {
     Java.Interop.JniArgumentValue* args = stackalloc Java.Interop.JniArgumentValue[1];
     *args = new Java.Interop.JniArgumentValue((object)resources == null ? System.IntPtr.Zero : ((Java.Lang.Object)resources).Handle);
     // The Java int is returned unchanged, and a null resources object is passed as a zero handle.
     return _members.StaticMethods.InvokeInt32Method("getStatusBarHeight.(Landroid/content/res/Resources;)I", args);
   } finally {
    System.GC.KeepAlive((object)resources);
   }
  }
  /// <summary>
  /// Binds the WindowUtils Java class name to this managed type for method lookups.
  /// </summary>
  private static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("io/intercom/android/sdk/utilities/WindowUtils", typeof(WindowUtils));
 }
}
