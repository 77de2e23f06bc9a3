/*
 * Holds an ordered, change-notifying list of brushes that can be read by index, by wrapping
 * modulus or at random, and announces any InterpolationMode change as a collection reset. Reads
 * through the indexer outside the valid range give null instead of throwing. Each instance can
 * also carry wrapper objects: a strongly held native one and a weakly held XF one. When no wrapper
 * is stored, each interface getter falls back to ExternalObjectFactory.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable
{
    [WinMDType]
    [DontObfuscate]
    [Widget]
    [XamWrapperWidgetNamespace("Infragistics.XamarinForms")]
    internal class BrushCollection : ObservableCollection<Brush>, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Weak, so this collection does not keep its XF wrapper alive; the getter yields null once
        /// that wrapper has been collected.
        /// </summary>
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

        public BrushCollection()
        {
            this.IsDirty = true;
        }

	    /// <summary>
	    /// One generator shared by every instance and used only by SelectRandom.
	    /// </summary>
	    private static Random random = new Random();
        
	    /// <summary>
	    /// Returns whether the collection is dirty
	    /// </summary>
	    [XamSuppressWidgetMember]
	    public bool IsDirty { get; set; }

        /// <summary>
        /// Random.Next(Count) picks 0..Count-1. On an empty collection it gives 0, which the
        /// null-returning indexer turns into null rather than an exception.
        /// </summary>
        public Brush SelectRandom()
        {
            return this[random.Next(this.Count)];
        }

        InterpolationMode _interpolationMode;
        
        public InterpolationMode InterpolationMode
        {
            get
            {
                return this._interpolationMode;
            }
            set
            {
                if (this._interpolationMode != value)
                {
                    this._interpolationMode = value;
                    // Reset makes observers re-read everything, since the items are unchanged but
                    // how they blend is not. Setting the same mode again raises nothing.
                    this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                }
            }
        }
        
        /// <summary>
        /// The brush at the index wrapped around the collection's length (null when empty).
        /// </summary>
        public Brush GetModulus(int index)
        {
            // Adding Count before the second modulus maps negatives into range: with 3 brushes,
            // index -1 gives ((-1 % 3) + 3) % 3 = 2, the last brush, and index 7 gives 1.
            return this.Count == 0 ? null : base[((index % this.Count) + this.Count) % this.Count];
        }

        public Brush this[int index]
        {
            get
            {
                // Reads outside 0..Count-1 return null. Writes go to the base indexer and so still
                // throw when out of range.
                if (index < 0 || index >= this.Count)
                    return null;

                return base[index];
            }
            set
            {
                base[index] = value;
            }
        }

        /// <summary>
        /// Equal when the other is a BrushCollection with the same count and each brush at the same
        /// position is Equal. InterpolationMode is not compared.
        /// </summary>
        public override bool Equals([SwiftParameterLabel("other")]object obj)
        {
            BrushCollection other = obj as BrushCollection;
            if (other == null) return false;

            if (other.Count != this.Count)
            {
                return false;
            }

            for (int i = 0; i < other.Count; i++)
            {
                if (!other[i].Equals(this[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
