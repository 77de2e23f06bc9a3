/*
 * Carries a pie slice click to handlers. The constructor copies the slice's selected and exploded
 * flags, so the getters return that copy or the last value set here rather than reading the slice
 * live. Each setter stores the new value and also pushes it to the slice: selection goes through
 * the slice's owner, and explosion is written straight onto the slice. The widget interface
 * members hand out an external object when one has been stored, or otherwise ask
 * ExternalObjectFactory for one.
 */
using System;
using Infragistics.Portable.Core;
using Infragistics.Portable.Runtime;

using Infragistics.Portable.Components;
using Infragistics.Portable.Components.Text;
using Infragistics.Portable.Components.Text.Markup;
using Infragistics.Portable.Components.UI;

namespace Infragistics.Controls.Charts.Implementation
{
    /// <summary>
    /// Event arguments class for Pie ChartType
    /// </summary>
    [XamWidget, WFWidget]
    internal class SliceClickEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
    {
        #region XamGen Widget Methods

        /// <summary>
        /// Held through a WeakReference, so this cached object does not keep its target alive and
        /// may read back as null once collected.
        /// </summary>
        private WeakReference _xfExternalObject;
        internal object ExternalObject;
        internal object XfExternalObject
        {
            get
            {
                if (_xfExternalObject == null)
                    return null;

                // Target is null after the referenced object is collected, so the getter then
                // returns null just as it does when nothing was stored.
                return _xfExternalObject.Target;
            }
            set
            {
                // Assigning null clears the field instead of wrapping null in a WeakReference.
                this._xfExternalObject = value == null ? null : new System.WeakReference(value);
            }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            get
            {
                // Falls back to the factory whenever no object was stored or the weak target has
                // been collected.
                return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
            }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get
            {
                // Unlike XfExternalObject, this field is a strong reference, so the factory is
                // asked only while it is null.
                return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this);
            }
        }

        #endregion // XamGen Widget Methods

        /// <summary>
        /// Both flags stay false when the args are built with a null slice.
        /// </summary>
        private bool _isSelected;
        private bool _isExploded;

        #region Constructor

        internal SliceClickEventArgs(Slice slice, object originalEvent)
        {
            Slice = slice;
            OriginalEvent = originalEvent;
            if (slice != null)
            {
                _isSelected = slice.IsSelected;
                _isExploded = slice.IsExploded;
            }
        }

        #endregion // Constructor

        #region Public properties

        #region Slice

        [DontObfuscate]
        internal Slice Slice { get; set; }

        #endregion // Slice

        #region IsSelected

        /// <summary>
        /// Gets/Sets whether the associated pie chart slice is currently selected.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set 
            {
                // The local copy changes first, so the getter returns the requested value after
                // the owner is told.
                _isSelected = value;

                // Selection is routed through the slice's owner rather than set on the slice
                // directly.
                Slice.Owner.SelectSlice(Slice, value); 
            }
        }

        #endregion //IsSelected

        #region IsExploded

        /// <summary>
        /// Gets/Sets whether the associated pie chart slice is currently exploded.
        /// </summary>
        public bool IsExploded
        {
            get { return _isExploded; }
            set
            {
                _isExploded = value;

                // Unlike selection, explosion is written directly onto the slice.
                Slice.IsExploded = value; 
            }
        }

        #endregion //IsExploded

        #region IsOthersSlice

        /// <summary>
        /// Returns whether the associated Slice object represents the "others" slice.
        /// </summary>
        public bool IsOthersSlice
        {
            get { return Slice.IsOthersSlice; }
        }

        #endregion //IsOthersSlice

        #region DataContext

        /// <summary>
        /// Gets the DataContext of the respective slice.
        /// </summary>
        public object DataContext
        {
            get
            {
                // Returns null when no slice was supplied, instead of reading through a null
                // reference.
                if (Slice != null)
                {
                    return Slice.DataContext;
                }
                return null;
            }
        }

        #endregion //DataContext

        #region OriginalEvent

        /// <summary>
        /// Gets the original event data, as reported by the underlying user interface framework.
        /// </summary>
        [DontObfuscate, XamSuppressWidgetMember, WFSuppressWidgetMember]
        public object OriginalEvent { get; internal set; }

        #endregion //OriginalEvent

        #endregion //Public Properties
    }
}
