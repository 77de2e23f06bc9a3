using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Provides conversions between internal widget objects and their wrappers.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static class WidgetUtilities
    {
        #region WidgetObject Conversions

        /// <summary>
        /// Provides a wrapper for the internal widget <see cref="IWidgetExternalObject.InternalObject">InternalObject</see>.
        /// </summary>
        public static object FromExternalObject(object externalObject)
        {
            var widget = externalObject as IWidgetExternalObject;

            // Any object that does not implement IWidgetExternalObject, including null, maps to
            // null and does not throw.
            return (widget != null ? widget.InternalObject : null);
        }

        /// <summary>
        /// Provides the outer widget wrapper for the <paramref name="internalObject"/>.
        /// </summary>
        public static object ToExternalObject(object internalObject)
        {
            var widget = internalObject as IWidgetInternalObject;

            return (widget != null ? widget.ExternalObject : null);
        }
		#endregion //WidgetObject Conversions

		#region XF Conversions

		/// <summary>
		/// Provides a wrapper for the internal widget <see cref="IWidgetExternalObject.InternalObject">InternalObject</see>.
		/// </summary>
		internal static object FromXFExternalObject(object externalObject)
		{
			var xfView = externalObject as IXFWidgetExternalObject;

			return (xfView != null ? xfView.XFInternalObject : null);
		}

		/// <summary>
		/// Provides the outer widget wrapper for the <paramref name="internalObject"/>.
		/// </summary>
		internal static object ToXFExternalObject(object internalObject)
		{
			var cellSurfaceView = internalObject as IXFWidgetInternalObject;

			return (cellSurfaceView != null ? cellSurfaceView.XFExternalObject : null);
		}

		internal static object FromXfToNativeObject(object xfObject)
		{
			// This makes two hops, XF to internal to native. It returns null if either hop finds
			// no counterpart.
			return ToExternalObject(FromXFExternalObject(xfObject));
		}

		internal static object FromNativeToXfObject(object nativeObject)
		{
			// This goes from native to internal to XF. Null from the first hop carries through as
			// null.
			return ToXFExternalObject(FromExternalObject(nativeObject));
        }
		#endregion //XF Conversions

		#region Nullable<T> Conversions

		/// <summary>
		/// Converts <paramref name="input"/> to outer value type
		/// using the specified <paramref name="conversion"/>.
		/// </summary>
		public static TOutput? Convert<TInput, TOutput>(TInput? input, Func<TInput, TOutput> conversion)
			where TInput : struct
			where TOutput : struct
		{
			// A null input returns null without calling conversion, so the converter never has to
			// handle a missing value.
			return input.HasValue ? conversion(input.Value) : (TOutput?)null;
		}
        #endregion //Nullable<T> Conversions

        #region Array Conversions
        /// <summary>
        /// Converts <paramref name="input"/> to outer value type
        /// using the specified <paramref name="converter"/>.
        /// </summary>
        public static TOutput[] Convert<TInput, TOutput>(TInput[] input, Func<TInput, TOutput> converter)
        {
            if (input == null)
                return null;

            // The output has the same length and order as the input. An empty array gives an empty
            // array, and a null array gives null.
            TOutput[] results = new TOutput[input.Length];

            for (int i = 0; i < input.Length; i++)
                results[i] = converter(input[i]);

            return results;
        }
        #endregion //Array Conversions
    }
}
