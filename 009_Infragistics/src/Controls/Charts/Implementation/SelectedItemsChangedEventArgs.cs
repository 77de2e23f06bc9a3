/*
 * Event data for a change of the selected items, carrying an old list and a new list. The
 * constructor keeps the passed lists themselves rather than copies, so later changes made to those
 * lists show through these properties. The setters are internal. Wrapper links follow the usual
 * pattern: ExternalObject is held strongly, XfExternalObject weakly, and ExternalObjectFactory is
 * used when neither holds a value.
 */
using Infragistics.Portable.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Controls.Charts.Implementation
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [XamWidget]
    [WFWidget]
    internal class SelectedItemsChangedEventArgs : EventArgs, Portable.Runtime.IWidgetInternalObject, Portable.Runtime.IXFWidgetInternalObject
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
                return _xfExternalObject.Target;
            }
            set
            {
                // Null clears the weak link instead of wrapping null.
                _xfExternalObject = value == null ? null : new WeakReference(value);
            }
        }

        object Portable.Runtime.IXFWidgetInternalObject.XFExternalObject
        {
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        object Portable.Runtime.IWidgetInternalObject.ExternalObject
        {
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }
        #endregion //External Objects

        #region Properties

        [JsonAPISuppressWidgetMember]
        public IList OldItems { get; internal set; }

        [JsonAPISuppressWidgetMember]
        public IList NewItems { get; internal set; }
        #endregion //Properties

        #region Constructor
        /// <summary>
        /// Neither list is checked, so either may be null.
        /// </summary>
        public SelectedItemsChangedEventArgs(IList oldItems, IList newItems)
        {
            // Stores the reference as given, with no copy made.
            this.OldItems = oldItems;
            this.NewItems = newItems;
        }
        #endregion //Constructor
    }
}
