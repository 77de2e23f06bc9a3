/*
 * Exposes a value-to-brush scale and a list of integer indices to Xamarin.Forms chart code, while
 * the actual behavior lives in separate implementation objects. BrushScale keeps Brushes as a
 * bindable property and reaches its implementation lazily, building a mediator the first time one
 * is needed. It re-raises the implementation's PropertyUpdated events with itself as the sender.
 * IndexCollection instead receives or creates its implementation up front, uses it as the backing
 * list and gives it a reference back to the wrapper.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Infragistics.Collections;
using Infragistics.XamarinForms;
using Infragistics.XamarinForms.Controls;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Represents brushes mapped to a range of values.
    /// </summary>
    public class BrushScale : Infragistics.XamarinForms.Controls.BindableBase, IXFWidgetExternalObject
    {
        private object  _concreteObject;
        /// <summary>
        /// Assigned only by InitializeImplementation; while it is null, GetBrush returns null and
        /// event forwarding is skipped.
        /// </summary>
        private IBrushScaleImplementation _implementation;

        #region Members
        
        #region Brushes

        /// <summary>
        /// Identifies the <see cref="Brushes"/> bindable property.
        /// </summary>
        public static readonly BindableProperty BrushesProperty = BindableProperty.Create("Brushes", typeof(Infragistics.XamarinForms.BrushCollection), typeof(BrushScale), null, BindingMode.OneWay,
            (o, v) =>
            {
                ((BrushScale)o).MarkHasValue("Brushes");
                // The validation callback accepts every value, null included; its only effect is
                // recording through MarkHasValue that Brushes was assigned.
                return true;
            });

        /// <summary>
        /// Gets or sets the colors that paint the origin brushes.
        /// </summary>
		public Infragistics.XamarinForms.BrushCollection Brushes
		{
            get
            {
                object value = this.GetValue(BrushesProperty);
                return (Infragistics.XamarinForms.BrushCollection)value; 
            }
            set
            {
                this.SetValue(BrushesProperty, value); 
            }
        }

        #endregion //Brushes
        
        #endregion //Members

        #region Properties

        internal object ConcreteObject
        {
            get
            {
                return this._concreteObject;
            }
            set
            {
                this._concreteObject = value;
            }
        }

        internal IBrushScaleImplementation Implementation
        {
            get
            {
                // Reading this property can build the mediator as a side effect, including when it
                // is read from the event accessors and from InitializeImplementation.
                if (this._implementation == null)
                {
                    this.CreateXfMediator();
                }
                return this._implementation;
            }
        }

		#endregion

        #region Events

        /// <summary>
        /// Holds this wrapper's own subscribers. The implementation gets at most one handler,
        /// OnPropertyUpdated, which passes each event on to them.
        /// </summary>
        private PropertyUpdatedEventHandler _propertyUpdated;
        /// <summary>
        /// Occurs when a property is updated.
        /// </summary>
        public event PropertyUpdatedEventHandler PropertyUpdated
        {
            add
            {
                PropertyUpdatedEventHandler oldHandler = this._propertyUpdated;
                this._propertyUpdated += value;
                // Forwarding is hooked only when the subscriber list goes from empty to non-empty,
                // so adding a second handler does not attach OnPropertyUpdated twice.
                if (this._propertyUpdated != null && oldHandler == null)
                {
                    if (this.Implementation != null)
                        this.Implementation.PropertyUpdated += this.OnPropertyUpdated;
                }
            }
            remove
            {
                PropertyUpdatedEventHandler oldHandler = this._propertyUpdated;
                this._propertyUpdated -= value;
                // Mirrors add: the forwarding handler is detached only when the last subscriber
                // leaves. Removing a handler that was never added leaves the list non-empty, so
                // nothing is detached.
                if (this._propertyUpdated == null && oldHandler != null)
                {
                    if (this.Implementation != null)
                        this.Implementation.PropertyUpdated -= this.OnPropertyUpdated;
                }
            }
        }
        #endregion //Events

        #region XFInternalObject

        object IXFWidgetExternalObject.XFInternalObject
        {
            get
            {
                // Builds the mediator when no concrete object exists yet, then unwraps the
                // concrete object through WidgetUtilities.
                if (this.ConcreteObject == null)
                {
                    this.CreateXfMediator();
                }
                return WidgetUtilities.FromExternalObject(this.ConcreteObject);
            }
        }

        /// <summary>
        /// Runs once before the first instance or static member is used, so the chart's
        /// external-object registrations are in place before CreateXfMediator asks the factory for
        /// a native counterpart.
        /// </summary>
        static BrushScale()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
            DataChartXFExternalObjectRegistration.Init();
        }

        /// <summary>
        /// Does nothing when a concrete object already exists. Otherwise it asks the factory for a
        /// native object for this wrapper, wraps it in a mediator and points the mediator back at
        /// this instance. It assigns neither ConcreteObject nor the implementation itself.
        /// </summary>
        private void CreateXfMediator()
        {
            if (this.ConcreteObject == null)
            {
                object nativeInstance = null;

                if (nativeInstance == null)
                {
                    nativeInstance = ExternalObjectFactory.NativeFromXf(this, null);
                }

                IXFMediator externalObject = ExternalObjectFactory.CreateXfMediator(nativeInstance);
                externalObject.SetSource(this);
            }
        }

        /// <summary>
        /// Swaps implementations without losing subscribers: when any exist, the forwarding handler
        /// is moved from the old implementation to the new one before the field is replaced.
        /// </summary>
        internal virtual void InitializeImplementation(IBrushScaleImplementation newImpl)
        {
            var oldImpl = this.Implementation;

            if (oldImpl != null && this._propertyUpdated != null)
            {
                oldImpl.PropertyUpdated -= this.OnPropertyUpdated;
            }
            if (newImpl != null && this._propertyUpdated != null)
            {
                newImpl.PropertyUpdated += this.OnPropertyUpdated;
            }
            this._implementation = newImpl;
        }

        private void OnPropertyUpdated(object sender, PropertyUpdatedEventArgs e)
        {
            // Copying the delegate first keeps the null check and the call on the same list if a
            // subscriber is removed in between.
            var handler = this._propertyUpdated;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Gets the brush that applies to the scale range the index is assigned to (by index location).
        /// </summary>
        /// <param name="index">The index that finds the brush assigned to the scale range.</param>
        /// <returns>A matching brush.</returns>
        public Infragistics.XamarinForms.Brush GetBrush(System.Int32 index)
        { 
            // Returns null rather than throwing when no implementation could be obtained.
            if (this.Implementation != null)
            {
				return this.Implementation.GetBrush(index);
			}
            return null;
        }
        
        #endregion //XFInternalObject
    }

    /// <summary>
    /// Represents a list of ordinal indices. 
    /// </summary>
    [Xamarin.Forms.TypeConverter(typeof(IndexCollectionConverter))]
    public class IndexCollection : ObservableCollectionWrapper<System.Int32>, IXFWidgetExternalObject
    {
        #region Members

        internal readonly Infragistics.Controls.Charts.Implementation.IndexCollection _implementation;
        
		#endregion //Members

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public IndexCollection() : this(new Infragistics.Controls.Charts.Implementation.IndexCollection())
        {
            
        }

        /// <summary>
        /// The implementation collection itself is cast to IList&lt;int&gt; and handed to the base
        /// wrapper, with no element conversion.
        /// </summary>
        internal IndexCollection(Infragistics.Controls.Charts.Implementation.IndexCollection impl) : base((IList<System.Int32>)impl)
		{
			this._implementation = impl;
			// Gives the implementation a reference back to this wrapper, pairing the two one to
			// one.
			this._implementation.XfExternalObject = this;
		}
		
        /// <summary>
        /// Only the chart registration runs here; unlike BrushScale, no renderer registration is
        /// initialized.
        /// </summary>
        static IndexCollection()
        {
            DataChartXFExternalObjectRegistration.Init();
        }
        #region IXFWidgetExternalObject

		/// <summary>
		/// No mediator is involved: the internal object is the implementation collection itself,
		/// which exists from construction on.
		/// </summary>
		object IXFWidgetExternalObject.XFInternalObject
        {
            get
            {
                return this.Implementation;
            }
		}

		internal Infragistics.Controls.Charts.Implementation.IndexCollection Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		#endregion //IXFWidgetExternalObject

    }
}
