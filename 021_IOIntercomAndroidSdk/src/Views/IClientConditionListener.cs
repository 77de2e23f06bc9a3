/*
 * Binds a one-method Java listener that Java calls with two strings. Because both parameters are
 * Java Strings, only the JNI signature and the callers fix their order; the compiler cannot.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Intercom.Android.Sdk.Views
{

    [global::Android.Runtime.Register("io/intercom/android/sdk/views/ClientConditionListener", "", "IO.Intercom.Android.Sdk.Views.IClientConditionListenerInvoker")]
    public interface IClientConditionListener : IJavaObject, IDisposable, IJavaPeerable
    {

        [global::Android.Runtime.RegisterAttribute("conditionSatisfied", "(Ljava/lang/String;Ljava/lang/String;)V", "GetConditionSatisfied_Ljava_lang_String_Ljava_lang_String_Handler:IO.Intercom.Android.Sdk.Views.IClientConditionListenerInvoker, Intercom.Droid.SDK.Base")]
        void ConditionSatisfied(string p0, string p1);

    }

}
