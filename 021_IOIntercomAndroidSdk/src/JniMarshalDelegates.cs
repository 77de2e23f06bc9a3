// The generator's JNI callback delegate shapes that this folder's callbacks use and no file of it declared
// (PP = JNI env and receiver; then one letter per argument, _ and the return: L object, I int, Z bool, B byte,
// F float, J long, V void).
using System;

/// <summary>
/// Java byte is signed, so the B argument is an sbyte covering -128 to 127; an unsigned byte would
/// read negative Java values as large positive ones.
/// </summary>
internal delegate void _JniMarshal_PPB_V (IntPtr jnienv, IntPtr klass, sbyte p0);
internal delegate void _JniMarshal_PPF_V (IntPtr jnienv, IntPtr klass, float p0);
internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
/// <summary>
/// Every L argument arrives as an IntPtr JNI reference, not a managed object; the handler behind
/// the delegate must turn it into a managed peer before use.
/// </summary>
internal delegate void _JniMarshal_PPLII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2);
internal delegate void _JniMarshal_PPLLII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2, int p3);
internal delegate void _JniMarshal_PPLLIL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2, IntPtr p3);
internal delegate void _JniMarshal_PPLLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2);
internal delegate void _JniMarshal_PPLLLIII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, int p3, int p4, int p5);
/// <summary>
/// Matches onImageClicked (String, String, ImageView, int, int)V: three object arguments, two ints
/// and a void result give PPLLLII_V.
/// </summary>
internal delegate void _JniMarshal_PPLLLII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, int p3, int p4);
/// <summary>
/// Matches addButton: five object arguments (Spanned, String, BlockAlignment, BlockMetadata,
/// ViewGroup) and a View result, which goes back to Java as the returned IntPtr handle.
/// </summary>
internal delegate IntPtr _JniMarshal_PPLLLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4);
internal delegate void _JniMarshal_PPLLLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4);
internal delegate void _JniMarshal_PPLLLLZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, bool p4);
internal delegate void _JniMarshal_PPLLLZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, bool p3);
/// <summary>
/// addCode, addAttachmentList and addConversationRatingBlock each take three objects and return a
/// View, so they share this one shape.
/// </summary>
internal delegate IntPtr _JniMarshal_PPLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
internal delegate void _JniMarshal_PPLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
internal delegate void _JniMarshal_PPLLZ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, bool p2);
internal delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
/// <summary>
/// onButtonClicked(View, String)V takes two object references and returns nothing.
/// </summary>
internal delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate void _JniMarshal_PPLZZL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1, bool p2, IntPtr p3);
internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate void _JniMarshal_PPZZLL_V (IntPtr jnienv, IntPtr klass, bool p0, bool p1, IntPtr p2, IntPtr p3);
internal delegate bool _JniMarshal_PPZZ_Z (IntPtr jnienv, IntPtr klass, bool p0, bool p1);
internal delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
internal delegate bool _JniMarshal_PPZ_Z (IntPtr jnienv, IntPtr klass, bool p0);
/// <summary>
/// Primitive results such as int, and long (J), return by value with no JNI reference involved.
/// </summary>
internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
internal delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
/// <summary>
/// The four article listener callbacks, such as articleNotFound, are all ()V and use this shape.
/// </summary>
internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
/// <summary>
/// shouldHandleClicks()Z uses this shape: no arguments and a bool result.
/// </summary>
internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
internal delegate void _JniMarshal_PPZZLLL_V (IntPtr jnienv, IntPtr klass, bool p0, bool p1, IntPtr p2, IntPtr p3, IntPtr p4);
internal delegate void _JniMarshal_PPZZLLZ_V (IntPtr jnienv, IntPtr klass, bool p0, bool p1, IntPtr p2, IntPtr p3, bool p4);
internal delegate void _JniMarshal_PPZZLLZL_V (IntPtr jnienv, IntPtr klass, bool p0, bool p1, IntPtr p2, IntPtr p3, bool p4, IntPtr p5);
internal delegate void _JniMarshal_PPZZLLZZL_V (IntPtr jnienv, IntPtr klass, bool p0, bool p1, IntPtr p2, IntPtr p3, bool p4, bool p5, IntPtr p6);
/// <summary>
/// The letter order must follow the Java parameter order exactly: here p3 and p4 are ints between
/// object arguments, so this delegate cannot stand in for PPLLLLIILL_L on the next line.
/// </summary>
internal delegate IntPtr _JniMarshal_PPLLLIILLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, int p3, int p4, IntPtr p5, IntPtr p6, IntPtr p7);
internal delegate IntPtr _JniMarshal_PPLLLLIILL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, int p4, int p5, IntPtr p6, IntPtr p7);
