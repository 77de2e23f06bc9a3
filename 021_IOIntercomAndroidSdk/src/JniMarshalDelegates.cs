using System;

internal delegate IntPtr _JniMarshal_PPLIILLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, IntPtr p3, IntPtr p4, IntPtr p5);
internal delegate IntPtr _JniMarshal_PPLLLIILLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, int p3, int p4, IntPtr p5, IntPtr p6, IntPtr p7);
internal delegate IntPtr _JniMarshal_PPLLLLIILL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, int p4, int p5, IntPtr p6, IntPtr p7);
internal delegate void _JniMarshal_PPZZLLL_V (IntPtr jnienv, IntPtr klass, bool p0, bool p1, IntPtr p2, IntPtr p3, IntPtr p4);
internal delegate void _JniMarshal_PPZZLLZL_V (IntPtr jnienv, IntPtr klass, bool p0, bool p1, IntPtr p2, IntPtr p3, bool p4, IntPtr p5);
internal delegate void _JniMarshal_PPZZLLZZL_V (IntPtr jnienv, IntPtr klass, bool p0, bool p1, IntPtr p2, IntPtr p3, bool p4, bool p5, IntPtr p6);
internal delegate void _JniMarshal_PPZZLLZ_V (IntPtr jnienv, IntPtr klass, bool p0, bool p1, IntPtr p2, IntPtr p3, bool p4);
