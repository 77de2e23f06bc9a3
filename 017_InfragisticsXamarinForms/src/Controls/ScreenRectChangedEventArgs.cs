/*
 * Has the same shape as the plain rect-change arguments, but the getters pass the converted
 * rectangle through XFAPIConverter.FromPixelUnits as well. Readers therefore get each rectangle
 * rescaled from pixel units. The static constructor ensures the factory registration exists before
 * first use.
 */
using Infragistics.Portable.Runtime;
using System;

namespace Infragistics.XamarinForms.Controls
{
    /// <summary>
    /// Provides event args for a ScreenRect change.
    /// </summary>
    public sealed class ScreenRectChangedEventArgs : EventArgs, IXFWidgetExternalObject
    {
        internal readonly Portable.ScreenRectChangedEventArgs _implementation;

        public ScreenRectChangedEventArgs( Rect oldRect, Rect newRect ) : this( new Portable.ScreenRectChangedEventArgs( XFAPIConverter.ConvertInternal( oldRect ), XFAPIConverter.ConvertInternal( newRect ) ) ) { }

        internal ScreenRectChangedEventArgs( Portable.ScreenRectChangedEventArgs impl )
        {
            this._implementation = impl;
            this._implementation.XfExternalObject = this;
        }

        static ScreenRectChangedEventArgs()
        {
            DVXFExternalObjectRegistration.Init();
        }

        internal Portable.ScreenRectChangedEventArgs Implementation
        {
            get { return this._implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return this.Implementation; }
        }

        public Rect NewRect
        {
            // Order matters here: the portable rect is first turned into a Xamarin.Forms Rect,
            // then rescaled from pixel units.
            get { return XFAPIConverter.FromPixelUnits( XFAPIConverter.ConvertInternal( this.Implementation.NewRect ) ); }
        }

        public Rect OldRect
        {
            get { return XFAPIConverter.FromPixelUnits( XFAPIConverter.ConvertInternal( this.Implementation.OldRect ) ); }
        }
    }
}
