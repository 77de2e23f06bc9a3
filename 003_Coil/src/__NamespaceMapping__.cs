/*
 * Declares the JNI callback delegate shape used for the invoker's transform handler.
 */
using System;

internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
