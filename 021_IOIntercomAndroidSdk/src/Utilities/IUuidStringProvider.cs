/*
 * Binds a Java interface with one method. Its signature, ()Ljava/lang/String;, means it takes no
 * arguments and returns a Java String, which is marshalled to a C# string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Utilities
{

    [global::Android.Runtime.Register("io/intercom/android/sdk/utilities/UuidStringProvider", "", "IO.Intercom.Android.Sdk.Utilities.IUuidStringProviderInvoker")]
    public interface IUuidStringProvider : IJavaObject, IDisposable, IJavaPeerable
    {

        [global::Android.Runtime.RegisterAttribute("newUuidString", "()Ljava/lang/String;", "GetNewUuidStringHandler:IO.Intercom.Android.Sdk.Utilities.IUuidStringProviderInvoker, Intercom.Droid.SDK.Base")]
        string NewUuidString();

    }

}
