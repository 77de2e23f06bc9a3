/*
 * Event data for a change of a single selected item, holding the item before and the item after
 * the change. The constructor sets both values once, and their setters are internal, so code
 * outside the assembly can only read them. The class also links to outside wrapper objects: one
 * strongly through ExternalObject and one weakly through XfExternalObject. Each interface getter
 * falls back to ExternalObjectFactory when nothing is stored.
 */
using Infragistics.Portable.Runtime;
using System;
using System.ComponentModel;

namespace Infragistics.Controls.Charts.Implementation
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [XamWidget]
    [WFWidget]
    internal class SelectedItemChangedEventArgs : EventArgs, Portable.Runtime.IWidgetInternalObject, Portable.Runtime.IXFWidgetInternalObject
    {
        #region External Objects
        private WeakReference _xfExternalObject;
        internal object ExternalObject;

        internal object XfExternalObject
        {
            get
            {
                if (_xfExternalObject == null)
                {
                    return null;
                }
                // Target is null once the wrapper has been collected.
                return _xfExternalObject.Target;
            }
            set
            {
                _xfExternalObject = value == null ? null : new WeakReference(value);
            }
        }

        object Portable.Runtime.IXFWidgetInternalObject.XFExternalObject
        {
            // The factory is consulted only when no live wrapper is stored.
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        object Portable.Runtime.IWidgetInternalObject.ExternalObject
        {
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }
        #endregion //External Objects

        #region Properties
        [JsonAPISuppressWidgetMember]
        [DontObfuscate]
        public object OldItem { get; internal set; }

        [JsonAPISuppressWidgetMember]
        [DontObfuscate]
        public object NewItem { get; internal set; }
        #endregion //Properties

        #region Constructor
        /// <summary>
        /// No null checks are made, so either item may be null.
        /// </summary>
        public SelectedItemChangedEventArgs(object oldItem, object newItem)
        {
            this.OldItem = oldItem;
            this.NewItem = newItem;
        }
        #endregion //Constructor
    }
}
