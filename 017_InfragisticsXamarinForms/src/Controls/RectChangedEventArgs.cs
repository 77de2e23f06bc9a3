/*
 * Carries an old and a new rectangle for a rect change. Each rectangle is stored in a portable
 * RectChangedEventArgs after XFAPIConverter.ConvertInternal converts it, and it is converted back
 * on every read. Nothing is cached, so each NewRect or OldRect access converts again.
 */
using Infragistics.Portable.Runtime;
using System;

namespace Infragistics.XamarinForms.Controls
{
    /// <summary>
    /// Provides event args for a Rect change.
    /// </summary>
    public sealed class RectChangedEventArgs : EventArgs, IXFWidgetExternalObject
    {
        internal readonly Portable.RectChangedEventArgs _implementation;

        /// <summary>
        /// Both rectangles are converted to the portable form before the implementation is built,
        /// so the wrapper holds no copy of its own.
        /// </summary>
        public RectChangedEventArgs( Rect oldRect, Rect newRect ) : this( new Portable.RectChangedEventArgs( XFAPIConverter.ConvertInternal( oldRect ), XFAPIConverter.ConvertInternal( newRect ) ) ) { }

        internal RectChangedEventArgs( Portable.RectChangedEventArgs impl )
        {
            this._implementation = impl;
            this._implementation.XfExternalObject = this;
        }

        static RectChangedEventArgs()
        {
            DVXFExternalObjectRegistration.Init();
        }

        internal Portable.RectChangedEventArgs Implementation
        {
            get { return this._implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return this.Implementation; }
        }

        public Rect NewRect
        {
            get { return XFAPIConverter.ConvertInternal( this.Implementation.NewRect ); }
        }

        public Rect OldRect
        {
            get { return XFAPIConverter.ConvertInternal( this.Implementation.OldRect ); }
        }
    }
}
