// Stand-in for Android.Runtime's JNI glue (JNIEnv, JValue, IJavaObject, JNINativeWrapper, XAPeerMembers, the Java
// collection bridges): there is no Java VM here, so handles stay zero and calls return defaults.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    /// <summary>One old-style JNI call argument (a jvalue) in 8 bytes.</summary>
    public struct JValue
    {
        readonly long bits;
        public JValue(IntPtr value) { bits = (long)value; }
        public JValue(int value) { bits = value; }
        public JValue(IJavaObject value) { bits = value == null ? 0 : (long)value.Handle; }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static class JNIEnv
    {
        public static void DeleteLocalRef(IntPtr jobject) { }
        public static void DeleteGlobalRef(IntPtr jobject) { }
        public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;
        public static IntPtr NewString(string text) => IntPtr.Zero;
        public static string GetString(IntPtr value, JniHandleOwnership transfer) => null;
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;
        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) =>
            Array.CreateInstance(element_type ?? typeof(object), 0);
        public static IntPtr StartCreateInstance(string jniClassName, string signature, params JValue[] parameters) => IntPtr.Zero;
        public static void FinishCreateInstance(IntPtr instance, string signature, params JValue[] parameters) { }
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => IntPtr.Zero;
        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => true;
        public static IntPtr GetObjectClass(IntPtr jobject) => IntPtr.Zero;
        public static string GetClassNameFromInstance(IntPtr jobject) => null;
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod) { }
        public static unsafe void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { }
        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => false;
    }

    public static class CharSequence
    {
        public static IntPtr ToLocalJniHandle(Java.Lang.ICharSequence value) => JNIEnv.ToLocalJniHandle(value);
    }

    public class JavaList<T> : Java.Lang.Object
    {
        public static IntPtr ToLocalJniHandle(IList<T> items) => IntPtr.Zero;
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : new List<T>();
    }

    public class JavaSet<T> : Java.Lang.Object
    {
        public static IntPtr ToLocalJniHandle(ICollection<T> items) => IntPtr.Zero;
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : new HashSet<T>();
    }

    public class JavaDictionary<K, V> : Java.Lang.Object
    {
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> items) => IntPtr.Zero;
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : new Dictionary<K, V>();
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class AnnotationAttribute : Attribute
    {
        public AnnotationAttribute(string javaName) { JavaName = javaName; }
        public string JavaName { get; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
    }
}
