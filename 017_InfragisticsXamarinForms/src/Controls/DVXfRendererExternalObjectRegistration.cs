using System;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls
{
    /// <summary>
    /// The renderers' table of shared objects between Xamarin.Forms and the native Android widgets: a brush collection set on
    /// a Forms element gets a native brush collection to mirror it, and a native one a Forms one. The chart and gauge
    /// renderers' registrations run this first.
    /// </summary>
    internal static class DVXfRendererExternalObjectRegistration
    {
        static DVXfRendererExternalObjectRegistration()
        {
            ((IDictionary<Type, Func<object, object>>)ExternalObjectFactory.NativeToXfTable).Add(typeof(Infragistics.Controls.BrushCollection), (ctx) =>
            {
                return new Infragistics.XamarinForms.BrushCollection();
            });
            ((IDictionary<Type, Func<object, object>>)ExternalObjectFactory.XFToNativeTable).Add(typeof(Infragistics.XamarinForms.BrushCollection), (c) =>
            {
                return new Infragistics.Controls.BrushCollection();
            });
        }

        internal static void Init()
        {
        }
    }
}
