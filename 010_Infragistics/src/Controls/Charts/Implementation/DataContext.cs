/*
 * Holds the per-item information that a chart legend shows: the series, the data item, its
 * brushes, opacity, thickness and labels. Each property except Series raises PropertyChanged when
 * its setter receives a value that differs from the stored one. Wrapper objects for other layers
 * are reached through ExternalObject and XfExternalObject, and the interface getters ask
 * ExternalObjectFactory to build a wrapper when none is held. ToExternalContext produces the
 * externally visible form through DataContextExternalConversions.
 */
using Infragistics.Core;
using Infragistics.Core.Controls.Charts;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;
using System;
using System.ComponentModel;

namespace Infragistics.Controls.Charts.Implementation
{
    /// <summary>
    /// Contextual information for the item in a chart visualization with a chart legend.
    /// </summary>
    [WFWidget][XamWidget][HybridJavaWidget][DontObfuscate]
    internal class DataContext : IWidgetInternalObject, IXFWidgetInternalObject, IExternalizable, ILegendContext, INotifyPropertyChanged
    {
		/// <summary>
		/// Held as a plain strong reference, unlike the XF wrapper below. When it is null, the
		/// IWidgetInternalObject getter asks the factory for a wrapper instead.
		/// </summary>
		internal object ExternalObject;
		[Weak]
		private Object _series;
		[Weak]
		private Object _item;
		[Weak]
		private Brush _actualItemBrush;
		[Weak]
		private Brush _outline;
		[Weak]
		private Object _itemLabel;
		[Weak]
		private Brush _itemBrush;
		[Weak]
		private double _thickness;
		[Weak]
		private Object _legendLabel;
		/// <summary>
		/// Wrapped in a WeakReference so this context does not keep its XF wrapper alive. Once the
		/// wrapper has been collected, the getter returns null.
		/// </summary>
		private WeakReference _xfExternalObject;
		internal object XfExternalObject
		{
			get
			{
				// The field is null until a non-null value has been assigned, and assigning null
				// clears it again.
				if (_xfExternalObject == null)
					return null;
				return _xfExternalObject.Target;
			}
			// A null assignment stores no WeakReference, so the getter takes its early null return
			// rather than reading a Target.
			set				{ _xfExternalObject = value == null ? null : new WeakReference(value); }
		}
		object IXFWidgetInternalObject.XFExternalObject
		{
			// When no XF wrapper is held, or the held one has been collected, the factory is asked
			// to produce one from this instance.
			get				{ return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
		}
		object IWidgetInternalObject.ExternalObject
		{
			// Same fallback as the XF path, but it reads the strongly held ExternalObject field.
			get				{ return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
		}

		/// <summary>
		/// Gets or sets series.
		/// </summary>
		[XamSuppressWidgetMember]
        [TSSuppressWidgetMember]
        public Object Series
        {
            get
            {
                return _series;
            }
            // Unlike every other setter here, this one skips the change check and raises no
            // PropertyChanged. Listeners are not told when the series changes.
            set
            {
                _series = value;
            }
        }

        /// <summary>
        /// Gets or sets item.
        /// </summary>
        public Object Item
        {
            get
            {
                return _item;
            }
            set
            {
                // Both operands are typed object, so != compares references. A boxed value such as
                // the int 5, assigned twice in separate boxes, counts as a change each time and
                // raises the event twice.
                if (value != _item)
                {
                    _item = value;
                    this.OnPropetyChanged("Item");
                }
            }
        }

        /// <summary>
        /// Gets or sets actual item brush.
        /// </summary>
        [Weak]
        public Brush ActualItemBrush
        {
            get
            {
                return _actualItemBrush;
            }
            set
            {
                if (value != _actualItemBrush)
                {
                    _actualItemBrush = value;
                    this.OnPropetyChanged("ActualItemBrush");
                }
            }
        }

        /// <summary>
        /// Gets or sets outline.
        /// </summary>
        [Weak]
        public Brush Outline
        {
            get
            {
                return _outline;
            }
            set
            {
                if (value != _outline)
                {
                    _outline = value;
                    this.OnPropetyChanged("Outline");
                }
            }
        }
        /// <summary>
        /// Starts as NaN rather than 0, so an opacity that was never set can be told apart from a
        /// fully transparent one.
        /// </summary>
        [Weak] private double _opacity = double.NaN;
        /// <summary>
        /// Gets or sets opacity.
        /// </summary>
        [Weak]
        public double Opacity
        {
            get
            {
                return _opacity;
            }
            set
            {
                // NaN never equals itself. Assigning NaN while the value is already NaN passes
                // this check and raises the event again.
                if (value != _opacity)
                {
                    _opacity = value;
                    this.OnPropetyChanged("Opacity");
                }
            }
        }

        /// <summary>
        /// Gets or sets item label.
        /// </summary>
        public Object ItemLabel
        {
            get
            {
                return _itemLabel;
            }
            set
            {
                if (value != _itemLabel)
                {
                    _itemLabel = value;
                    this.OnPropetyChanged("ItemLabel");
                }
            }
        }

        /// <summary>
        /// Gets or sets item brush.
        /// </summary>
        [Weak]
        public Brush ItemBrush
        {
            get
            {
                return _itemBrush;
            }
            set
            {
                if (value != _itemBrush)
                {
                    _itemBrush = value;
                    this.OnPropetyChanged("ItemBrush");
                }
            }
        }
        /// <summary>
        /// Gets or sets thickness.
        /// </summary>
        [Weak]
        public double Thickness
        {
            get
            {
                return _thickness;
            }
            set
            {
                if (value != _thickness)
                {
                    _thickness = value;
                    this.OnPropetyChanged("Thickness");
                }
            }
        }

        /// <summary>
        /// Gets or sets legend label.
        /// </summary>
        [Weak]
        public Object LegendLabel
        {
            get
            {
                return _legendLabel;
            }
            set
            {
                if (value != _legendLabel)
                {
                    _legendLabel = value;
                    this.OnPropetyChanged("LegendLabel");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropetyChanged(string propertyName)
        {
            // Copies the delegate to a local first. If the last handler unsubscribes between the
            // null check and the call, the call still uses the copy.
            var eh = PropertyChanged;
            if (eh != null)
                eh(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Routes the interface call through the virtual ToExternalContext, so a derived context
        /// can change the conversion in one place.
        /// </summary>
        object IExternalizable.ToExternalObject()
        {
            return this.ToExternalContext();
        }

        /// <summary>
        /// Virtual, so a subclass can return its own external form. The base version hands this
        /// instance to DataContextExternalConversions.
        /// </summary>
        internal virtual object ToExternalContext()
        {
            return DataContextExternalConversions.GetExternalDataContext(this);
        }
    }
}
