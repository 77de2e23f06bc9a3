/*
 * Exposes the wrapped implementation collection and relays its CollectionResetting event to this
 * wrapper's subscribers. The wrapper stays subscribed to the implementation event only while it
 * has handlers of its own. Each reset is forwarded with this wrapper as sender.
 */
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
    public partial class CalloutAnnotationCollection
    {
        internal Infragistics.Controls.Charts.Implementation.CalloutAnnotationCollection Implementation
        {
            get { return this._implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return this.Implementation; }
        }
    }

    public partial class CalloutAnnotationCollection
    {
        private System.EventHandler<EventArgs> _collectionResetting = null;

        /// <summary>
        /// Attached to the implementation event. It drops the implementation's sender and passes on
        /// only the event data.
        /// </summary>
        private void OnCollectionResetting(object sender, EventArgs e)
        {
            this.OnCollectionResetting(e);

        }

        /// <summary>
        /// Occurs when the annotation collection is being reset.
        /// </summary>
        public event System.EventHandler<EventArgs> CollectionResetting
        {
            add
            {
                System.EventHandler<EventArgs> existing = this._collectionResetting;
                this._collectionResetting += value;
                // Hooks the implementation only when the handler list goes from empty to
                // non-empty. Adding two handlers therefore makes one subscription, and each reset
                // is forwarded once.
                if (null != this._collectionResetting && null == existing)
                {
                    this.Implementation.CollectionResetting += OnCollectionResetting;
                }
            }
            remove
            {
                System.EventHandler<EventArgs> existing = this._collectionResetting;
                this._collectionResetting -= value;
                // Unhooks only when the last handler is removed. Removing one of two handlers
                // keeps the subscription.
                if (null == this._collectionResetting && null != existing)
                {
                    this.Implementation.CollectionResetting -= OnCollectionResetting;
                }
            }
        }

        /// <summary>
        /// Raises the <see cref="CollectionResetting"/> event.
        /// </summary>
        /// <param name="e">The data for the event</param>
        protected virtual void OnCollectionResetting(EventArgs e)
        {
            // Copied into a local so the null check and the call use the same delegate.
            EventHandler<EventArgs> handler = this._collectionResetting;
            if (null != handler)
            {
                handler(this, e);
            }
        }
    }
}
