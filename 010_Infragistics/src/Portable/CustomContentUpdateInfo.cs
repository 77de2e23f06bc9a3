/*
 * Keeps arbitrary objects under string keys. It has the same native and weakly held XF wrapper
 * slots as the other widget objects, with ExternalObjectFactory as the fallback.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable
{
    [DontHide]
    [Widget]
    internal class CustomContentUpdateInfo : IWidgetInternalObject, IXFWidgetInternalObject
    {
        private WeakReference _xfExternalObject;

        internal object ExternalObject;
        
        internal object XfExternalObject
        {
            get { return this._xfExternalObject == null ? (object)null : this._xfExternalObject.Target; }
            set { this._xfExternalObject = (value == (object)null ? (WeakReference)null : new WeakReference(value)); }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            get { return this.XfExternalObject ?? (object)ExternalObjectFactory.XfFromInternal(this); }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get { return this.ExternalObject ?? (object)ExternalObjectFactory.NativeFromInternal(this); }
        }

        Dictionary<string, object> _data;

        public CustomContentUpdateInfo()
        {
            _data = new Dictionary<string, object>();
        }

        /// <summary>
        /// A missing key gives null, the same as a key stored with null, so this call cannot tell
        /// the two apart.
        /// </summary>
        public object GetItem(string key)
        {
            object o;
            if (!_data.TryGetValue(key, out o))
            {
                return null;
            }
            return o;
        }

        /// <summary>
        /// Adds or overwrites. A null key makes Dictionary throw ArgumentNullException.
        /// </summary>
        public void SetItem(string key, object item)
        {
            _data[key] = item; 
        }
    }
}
