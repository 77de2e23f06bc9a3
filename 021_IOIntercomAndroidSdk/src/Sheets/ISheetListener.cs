/*
 * Binds a Java listener with four callbacks. Two take no arguments, one receives a single string,
 * and one receives a map from string keys to Java objects. Each callback is routed from Java
 * through the handler named in its RegisterAttribute.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;

namespace IO.Intercom.Android.Sdk.Sheets
{
    [global::Android.Runtime.Register("io/intercom/android/sdk/sheets/SheetListener", "", "IO.Intercom.Android.Sdk.Sheets.ISheetListenerInvoker")]
    public interface ISheetListener : IJavaObject, IDisposable, IJavaPeerable
    {
        [global::Android.Runtime.RegisterAttribute("onCloseSheetAction", "()V", "GetOnCloseSheetActionHandler:IO.Intercom.Android.Sdk.Sheets.ISheetListenerInvoker, Intercom.Droid.SDK.Base")]
        void OnCloseSheetAction();

        [global::Android.Runtime.RegisterAttribute("onSheetTitleAction", "(Ljava/lang/String;)V", "GetOnSheetTitleAction_Ljava_lang_String_Handler:IO.Intercom.Android.Sdk.Sheets.ISheetListenerInvoker, Intercom.Droid.SDK.Base")]
        void OnSheetTitleAction(string p0);

        /// <summary>
        /// The Java Map surfaces as IDictionary&lt;string, Java.Lang.Object&gt;, so the values stay
        /// Java objects that the implementer must cast or convert. The JNI signature itself fixes
        /// neither key nor value types.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("onSubmitSheetAction", "(Ljava/util/Map;)V", "GetOnSubmitSheetAction_Ljava_util_Map_Handler:IO.Intercom.Android.Sdk.Sheets.ISheetListenerInvoker, Intercom.Droid.SDK.Base")]
        void OnSubmitSheetAction(IDictionary<string, Java.Lang.Object> p0);

        /// <summary>
        /// This method has the same Java name and ()V signature as the help-center listener's, but
        /// binds to a different Java interface. A single C# method can therefore satisfy both
        /// interfaces.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("onWebViewFinishedLoad", "()V", "GetOnWebViewFinishedLoadHandler:IO.Intercom.Android.Sdk.Sheets.ISheetListenerInvoker, Intercom.Droid.SDK.Base")]
        void OnWebViewFinishedLoad();
    }
}
