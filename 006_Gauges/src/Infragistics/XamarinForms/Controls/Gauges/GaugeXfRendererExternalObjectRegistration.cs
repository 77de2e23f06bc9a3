using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Infragistics;
using Infragistics.Controls.Gauges;

namespace Infragistics.XamarinForms.Controls.Gauges
{

    /// <summary>
    /// Registers the factories that map each shared gauge type to its Android counterpart and back,
    /// plus the mediator that relays property values between them. All work happens in the static
    /// constructor, so the tables are filled once per app domain.
    /// </summary>
    static internal class GaugeXfRendererExternalObjectRegistration
    {
        /// <summary>
        /// Initializes the <see cref="GaugeXfRendererExternalObjectRegistration"/> class.
        /// </summary>
        static GaugeXfRendererExternalObjectRegistration()
        {
            // The base data-visualization registrations run first so the shared tables they set up
            // exist before the gauge entries are added to them.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Infragistics.XamarinForms.Controls.DVXfRendererExternalObjectRegistration).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Infragistics.Controls.DVExternalObjectRegistration).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Infragistics.XamarinForms.Controls.DVXFExternalObjectRegistration).TypeHandle);
            ((IDictionary<Type, Func<object, object>>)Infragistics.Portable.Runtime.ExternalObjectFactory.NativeToXfTable).Add(typeof(Infragistics.Controls.Gauges.LinearGraphRange), (ctx) =>
            {
                
                return new Infragistics.XamarinForms.Controls.Gauges.LinearGraphRange();
                
            });
            ((IDictionary<Type, Func<object, object>>)Infragistics.Portable.Runtime.ExternalObjectFactory.XFToNativeTable).Add(typeof(Infragistics.XamarinForms.Controls.Gauges.LinearGraphRange), (c) =>
            {
                
                return new Infragistics.Controls.Gauges.LinearGraphRange();
                
            });
            ((IDictionary<Type, Func<object, Infragistics.Portable.Runtime.IXFMediator>>)Infragistics.Portable.Runtime.ExternalObjectFactory.XfMediatorTable).Add(typeof(Infragistics.Controls.Gauges.LinearGraphRange), (o) =>
            {
                return new LinearGraphRangeMediator<Infragistics.XamarinForms.Controls.Gauges.LinearGraphRange, Infragistics.Controls.Gauges.LinearGraphRange>((Infragistics.Controls.Gauges.LinearGraphRange)o);
            });
            ((IDictionary<Type, Func<object, object>>)Infragistics.Portable.Runtime.ExternalObjectFactory.NativeToXfTable).Add(typeof(Infragistics.Controls.Gauges.LinearGraphRangeCollection), (ctx) =>
            {
                
                return new Infragistics.XamarinForms.Controls.Gauges.LinearGraphRangeCollection();
                
            });
            ((IDictionary<Type, Func<object, object>>)Infragistics.Portable.Runtime.ExternalObjectFactory.XFToNativeTable).Add(typeof(Infragistics.XamarinForms.Controls.Gauges.LinearGraphRangeCollection), (c) =>
            {
                
                return new Infragistics.Controls.Gauges.LinearGraphRangeCollection();
                
            });
            ((IDictionary<Type, Func<object, object>>)Infragistics.Portable.Runtime.ExternalObjectFactory.NativeToXfTable).Add(typeof(Infragistics.Controls.Gauges.RadialGaugeRange), (ctx) =>
            {
                
                return new Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange();
                
            });
            ((IDictionary<Type, Func<object, object>>)Infragistics.Portable.Runtime.ExternalObjectFactory.XFToNativeTable).Add(typeof(Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange), (c) =>
            {
                
                return new Infragistics.Controls.Gauges.RadialGaugeRange();
                
            });
            ((IDictionary<Type, Func<object, Infragistics.Portable.Runtime.IXFMediator>>)Infragistics.Portable.Runtime.ExternalObjectFactory.XfMediatorTable).Add(typeof(Infragistics.Controls.Gauges.RadialGaugeRange), (o) =>
            {
                return new RadialGaugeRangeMediator<Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange, Infragistics.Controls.Gauges.RadialGaugeRange>((Infragistics.Controls.Gauges.RadialGaugeRange)o);
            });
            ((IDictionary<Type, Func<object, object>>)Infragistics.Portable.Runtime.ExternalObjectFactory.NativeToXfTable).Add(typeof(Infragistics.Controls.Gauges.RadialGaugeRangeCollection), (ctx) =>
            {
                
                return new Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRangeCollection();
                
            });
            ((IDictionary<Type, Func<object, object>>)Infragistics.Portable.Runtime.ExternalObjectFactory.XFToNativeTable).Add(typeof(Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRangeCollection), (c) =>
            {
                
                return new Infragistics.Controls.Gauges.RadialGaugeRangeCollection();
                
            });
            ((IDictionary<Type, Func<object, object>>)Infragistics.Portable.Runtime.ExternalObjectFactory.NativeToXfTable).Add(typeof(Infragistics.Controls.Gauges.BulletGraphView), (ctx) =>
            {
                
                return new Infragistics.XamarinForms.Controls.Gauges.XamBulletGraph();
                
            });
            ((IDictionary<Type, Func<object, object>>)Infragistics.Portable.Runtime.ExternalObjectFactory.XFToNativeTable).Add(typeof(Infragistics.XamarinForms.Controls.Gauges.XamBulletGraph), (c) =>
            {
                
                // Native gauge views are Android views and need a Context. The argument must be an
                // Android.Content.Context, or the cast throws.
                return new Infragistics.Controls.Gauges.BulletGraphView((Android.Content.Context)c);
                
            });
            ((IDictionary<Type, Func<object, Infragistics.Portable.Runtime.IXFMediator>>)Infragistics.Portable.Runtime.ExternalObjectFactory.XfMediatorTable).Add(typeof(Infragistics.Controls.Gauges.BulletGraphView), (o) =>
            {
                return new XamBulletGraphMediator<Infragistics.XamarinForms.Controls.Gauges.XamBulletGraph, Infragistics.Controls.Gauges.BulletGraphView>((Infragistics.Controls.Gauges.BulletGraphView)o);
            });
            ((IDictionary<Type, Func<object, object>>)Infragistics.Portable.Runtime.ExternalObjectFactory.NativeToXfTable).Add(typeof(Infragistics.Controls.Gauges.LinearGaugeView), (ctx) =>
            {
                
                return new Infragistics.XamarinForms.Controls.Gauges.XamLinearGauge();
                
            });
            ((IDictionary<Type, Func<object, object>>)Infragistics.Portable.Runtime.ExternalObjectFactory.XFToNativeTable).Add(typeof(Infragistics.XamarinForms.Controls.Gauges.XamLinearGauge), (c) =>
            {
                
                return new Infragistics.Controls.Gauges.LinearGaugeView((Android.Content.Context)c);
                
            });
            ((IDictionary<Type, Func<object, Infragistics.Portable.Runtime.IXFMediator>>)Infragistics.Portable.Runtime.ExternalObjectFactory.XfMediatorTable).Add(typeof(Infragistics.Controls.Gauges.LinearGaugeView), (o) =>
            {
                return new XamLinearGaugeMediator<Infragistics.XamarinForms.Controls.Gauges.XamLinearGauge, Infragistics.Controls.Gauges.LinearGaugeView>((Infragistics.Controls.Gauges.LinearGaugeView)o);
            });
            ((IDictionary<Type, Func<object, object>>)Infragistics.Portable.Runtime.ExternalObjectFactory.NativeToXfTable).Add(typeof(Infragistics.Controls.Gauges.RadialGaugeView), (ctx) =>
            {
                
                return new Infragistics.XamarinForms.Controls.Gauges.XamRadialGauge();
                
            });
            ((IDictionary<Type, Func<object, object>>)Infragistics.Portable.Runtime.ExternalObjectFactory.XFToNativeTable).Add(typeof(Infragistics.XamarinForms.Controls.Gauges.XamRadialGauge), (c) =>
            {
                
                return new Infragistics.Controls.Gauges.RadialGaugeView((Android.Content.Context)c);
                
            });
            ((IDictionary<Type, Func<object, Infragistics.Portable.Runtime.IXFMediator>>)Infragistics.Portable.Runtime.ExternalObjectFactory.XfMediatorTable).Add(typeof(Infragistics.Controls.Gauges.RadialGaugeView), (o) =>
            {
                return new XamRadialGaugeMediator<Infragistics.XamarinForms.Controls.Gauges.XamRadialGauge, Infragistics.Controls.Gauges.RadialGaugeView>((Infragistics.Controls.Gauges.RadialGaugeView)o);
            });
        }

        /// <summary>
        /// This is an empty call, but calling it forces the static constructor above to run. The
        /// mediators call it so the tables are filled before any mediator is used.
        /// </summary>
        internal static void Init() { }
    }

    /// <summary>
    /// Class representing a range on a linear graph.
    /// </summary>
    /// <property name="Brush">
    /// <description>Gets or sets the brush used to fill the range.</description>
    /// </property>
    /// <property name="EndValue">
    /// <description>
    /// Gets or sets the end value on the numeric scale that this range represents.
    /// </description>
    /// </property>
    /// <property name="InnerEndExtent">
    /// <description>
    /// Gets or sets the inner end extent of this range in percent relative to the gauges scale.
    /// </description>
    /// </property>
    /// <property name="InnerStartExtent">
    /// <description>
    /// Gets or sets the inner start extent of this range in percent relative to the gauges scale.
    /// </description>
    /// </property>
    /// <property name="Name">
    /// <description>Gets or sets the name of the range.</description>
    /// </property>
    /// <property name="OuterEndExtent">
    /// <description>
    /// Gets or sets the outer end extent of this range in percent relative to the gauges scale.
    /// </description>
    /// </property>
    /// <property name="OuterStartExtent">
    /// <description>
    /// Gets or sets the outer start extent of this range in percent relative to the gauges scale.
    /// </description>
    /// </property>
    /// <property name="Outline">
    /// <description>Gets or sets the brush used to draw the outline of the range.</description>
    /// </property>
    /// <property name="StartValue">
    /// <description>
    /// Gets or sets the start value on the numeric scale that this range represents.
    /// </description>
    /// </property>
    /// <property name="StrokeThickness">
    /// <description>Gets or sets the thickness of the outline of the range.</description>
    /// </property>
    internal class LinearGraphRangeMediator<TElement, TNative> : Infragistics.Portable.Runtime.IMediator, System.IDisposable, Infragistics.Portable.Runtime.IXFMediator where TElement : global::Infragistics.XamarinForms.Controls.Gauges.LinearGraphRange where TNative : Infragistics.Controls.Gauges.LinearGraphRange
    {

#pragma warning disable 1591
        /// <summary>
        /// Holds the outgoing element only while OnElementChanged runs from the XamarinFormElement
        /// setter. Outside that call it is reset to default.
        /// </summary>
        internal TElement _previousXfElement;

        private TElement _xamarinFormElement;

        internal readonly TNative NativeElement;

        /// <summary>
        /// Name of the property currently being relayed. It is used to suppress the echo when the
        /// other side raises a change for the same property. The sentinel starts it at a value that
        /// matches no real property name.
        /// </summary>
        private string _currentInternalPropertyChanged = "{_Nothing_}";

        /// <summary>
        /// Optional maps from a side's property name to a shared internal name. While a map is
        /// empty, names pass through unchanged.
        /// </summary>
        internal static readonly System.Collections.Generic.IDictionary<string, string> NativeToInternalTable;

        internal static readonly System.Collections.Generic.IDictionary<string, string> XfToInternalTable;
#pragma warning restore 1591

        /// <summary>
        /// Initializes a new instance of the <see cref="LinearGraphRangeMediator{TElement, TNative}"/> class.
        /// </summary>
        /// <param name="native">The native.</param>
        internal LinearGraphRangeMediator(TNative native)
        {
            this.NativeElement = native;
        }



        /// <summary>
        /// Initializes the <see cref="LinearGraphRangeMediator{TElement, TNative}"/> class.
        /// </summary>
        static LinearGraphRangeMediator()
        {
            NativeToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();
            XfToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();
            // Touching the registration class here guarantees the factory tables are filled before
            // any mediator of this type exists.
            GaugeXfRendererExternalObjectRegistration.Init();
        }





        /// <summary>
        /// Entry point for Xamarin.Forms PropertyChanged events. Events are ignored once no element
        /// is attached.
        /// </summary>
        private void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.XamarinFormElement == null) return;
            // A null property name is looked up as the empty string, because dictionary lookups
            // reject a null key.
            string internalName = e.PropertyName == null ? "" : e.PropertyName;
            // On a failed lookup, TryGetValue sets internalName to null, so the original name is
            // restored. That restored name can still be null.
            if (XfToInternalTable.Count > 0 && !XfToInternalTable.TryGetValue(internalName, out internalName))
            {
            	internalName = e.PropertyName;
            }
            // Breaks feedback loops. If the native side raises a change for the same property
            // while it is being relayed, the event is dropped instead of relayed back.
            if (internalName == this._currentInternalPropertyChanged)
            {
                return;
            }
            // Saves the previous guard name and restores it in finally. Nested relays of different
            // properties then keep the outer guard, even when the handler throws.
            string currentInternalPropertyChangedTemp = this._currentInternalPropertyChanged;
            this._currentInternalPropertyChanged = internalName;
            try
            {
                this.OnElementPropertyChanged(e.PropertyName);
            }
            finally
            {
                this._currentInternalPropertyChanged = currentInternalPropertyChangedTemp;
            }
        }
        /// <summary>
        /// Mirror of the element handler for native-side events, keyed through
        /// NativeToInternalTable.
        /// </summary>
        private void OnNativePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.XamarinFormElement == null) return;
            string internalName = e.PropertyName == null ? "" : e.PropertyName;
            if (NativeToInternalTable.Count > 0 && !NativeToInternalTable.TryGetValue(internalName, out internalName))
            {
            	internalName = e.PropertyName;
            }
            if (internalName == this._currentInternalPropertyChanged)
            {
                return;
            }
            string currentInternalPropertyChangedTemp = this._currentInternalPropertyChanged;
            this._currentInternalPropertyChanged = internalName;
            try
            {
                this.OnNativePropertyChanged(e.PropertyName);
            }
            finally
            {
                this._currentInternalPropertyChanged = currentInternalPropertyChangedTemp;
            }
        }
        /// <summary>
        /// Dispose detaches the current element, which removes both event subscriptions and clears
        /// the ConcreteObject link. The field itself is not cleared.
        /// </summary>
        void System.IDisposable.Dispose()
        {
            if (null != this._xamarinFormElement)
            {
                this.OnElementChanged(this._xamarinFormElement, default(TElement));
            }
        }
        /// <summary>
        /// Gets the source xf external object.
        /// </summary>
        object Infragistics.Portable.Runtime.IMediator.Source
        {
            get
            {
                return this._xamarinFormElement;
            }
        }


        /// <summary>
        /// Gets the target native object.
        /// </summary>
        object Infragistics.Portable.Runtime.IMediator.Target
        {
            get
            {
                return this.NativeElement;
            }
        }

        /// <summary>
        /// Gets or sets the Xamarin.Forms element this mediator relays properties from.
        /// </summary>
        internal TElement XamarinFormElement
        {
            get
            {
                return this._xamarinFormElement;
            }
            set
            {
                // Uses reference comparison, so assigning the element that is already attached
                // does nothing and does not replay its properties.
                if (value != this._xamarinFormElement)
                {
                    TElement prevEl = this._xamarinFormElement;
                    this._xamarinFormElement = value;
                    try
                    {
                        //help forminheritance
                        this._previousXfElement = prevEl;
                        this.OnElementChanged(prevEl, value);
                    }
                    finally
                    {
                        this._previousXfElement = default(TElement);
                    }
                }
            }
        }
        /// <summary>
        /// Called when [element changed].
        /// </summary>
        /// <param name="oldElement">The old element.</param>
        /// <param name="newElement">The new element.</param>
        protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
        {
            #region Add notifications
            // Clears the old element's link only if it still points at this native object, so a
            // link already taken over by another mediator is left alone.
            if (oldElement != null && oldElement.ConcreteObject == this.NativeElement)
            {
                oldElement.ConcreteObject = null;
            }
            if (newElement != null)
            {
                newElement.ConcreteObject = this.NativeElement;
            }


            // Back-reference from the native object to its Xamarin.Forms element. It is set to
            // null when the element is detached.
            this.NativeElement.Implementation.XfExternalObject = newElement;
            if (oldElement != null)
            {
                ((System.ComponentModel.INotifyPropertyChanged)oldElement).PropertyChanged -= this.OnElementPropertyChanged;
            }
            // The native unsubscription is tied to oldElement being non-null. On the first attach
            // there is nothing to remove, so the handler is not removed twice.
            if (oldElement != null && this.NativeElement != null)
            {
               ((System.ComponentModel.INotifyPropertyChanged)this.NativeElement).PropertyChanged -= this.OnNativePropertyChanged; 
            }
            // Before subscribing, pushes every property the new element already holds. This way
            // the native object starts in sync and no values set before attach are missed.
            if (newElement != null)
            {
                // The name list is copied before iteration so the loop is not affected if relaying
                // a value changes the element's set of properties.
                System.Collections.Generic.List<string> xfPropertiesWithValues = new System.Collections.Generic.List<string>(((Infragistics.XamarinForms.Controls.ElementBase)newElement).GetPropertiesWithValues());
                foreach (string xfPropertyName in xfPropertiesWithValues)
                {
                    this.OnElementPropertyChanged(xfPropertyName);
                }
            }
            if (newElement != null)
            { 
                ((System.ComponentModel.INotifyPropertyChanged)newElement).PropertyChanged += this.OnElementPropertyChanged;
            }
            if (newElement != null && this.NativeElement != null)
            {
               ((System.ComponentModel.INotifyPropertyChanged)this.NativeElement).PropertyChanged += this.OnNativePropertyChanged;
            }
            if (newElement != null)
            {
            	// An empty name signals "all properties" to the native hook. The base hook does
            	// nothing with it.
            	this.OnNativePropertyChanged("");
            }
            #endregion

        }




        #region Internal Implementation

        /// <summary>
        /// When overridden in a derived class this method is called when the property changed event is fired.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        internal virtual void OnElementPropertyChanged(string propertyName)
        {
            // Unknown property names fall through and are ignored. Brush and Outline go through
            // two converters to turn a Xamarin.Forms brush into the native brush type; the other
            // properties are copied directly.
            switch (propertyName)
            {
                case "Brush":
                    this.NativeElement.Brush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(XamarinFormElement.Brush));
                    return;
                case "EndValue":
                    this.NativeElement.EndValue = XamarinFormElement.EndValue;
                    return;
                case "InnerEndExtent":
                    this.NativeElement.InnerEndExtent = XamarinFormElement.InnerEndExtent;
                    return;
                case "InnerStartExtent":
                    this.NativeElement.InnerStartExtent = XamarinFormElement.InnerStartExtent;
                    return;
                case "Name":
                    this.NativeElement.Name = XamarinFormElement.Name;
                    return;
                case "OuterEndExtent":
                    this.NativeElement.OuterEndExtent = XamarinFormElement.OuterEndExtent;
                    return;
                case "OuterStartExtent":
                    this.NativeElement.OuterStartExtent = XamarinFormElement.OuterStartExtent;
                    return;
                case "Outline":
                    this.NativeElement.Outline = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(XamarinFormElement.Outline));
                    return;
                case "StartValue":
                    this.NativeElement.StartValue = XamarinFormElement.StartValue;
                    return;
                case "StrokeThickness":
                    this.NativeElement.StrokeThickness = XamarinFormElement.StrokeThickness;
                    return;
            }
        }
        /// <summary>
        /// When overridden in a derived class this method is called when the property changed event is fired.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        internal virtual void OnNativePropertyChanged(string propertyName)
        {
        }

        #endregion Internal Implementation

        #region IXFMediator Description
        /// <summary>
        /// Sets the source object to relay to. The source object is the associated Xamarin.Forms object that this mediator relays properties to.
        /// </summary>
        /// <param name="newSource">The object that provides set and get property resolution for a XF property. This is often a Xamarin.Forms object.</param>
        void Infragistics.Portable.Runtime.IXFMediator.SetSource(object newSource)
        {
			// A direct cast, so a source of the wrong type throws InvalidCastException. A null
			// source detaches the current element.
			this.XamarinFormElement = (TElement)newSource;
		}
        #endregion IXFMediator Description
    }
    /// <summary>
    /// Class representing a range on a radial gauge that goes from one extent to another.
    /// </summary>
    /// <property name="Brush">
    /// <description>Gets or sets the brush used to fill the range.</description>
    /// </property>
    /// <property name="EndValue">
    /// <description>
    /// Gets or sets the end value on the numeric scale that this range represents.
    /// </description>
    /// </property>
    /// <property name="InnerEndExtent">
    /// <description>
    /// Gets or sets the inner end extent of this range in percent relative to the gauges scale.
    /// </description>
    /// </property>
    /// <property name="InnerStartExtent">
    /// <description>
    /// Gets or sets the inner start extent of this range in percent relative to the gauges scale.
    /// </description>
    /// </property>
    /// <property name="Name">
    /// <description>Gets or sets the name of the range.</description>
    /// </property>
    /// <property name="OuterEndExtent">
    /// <description>
    /// Gets or sets the outer end extent of this range in percent relative to the gauges scale.
    /// </description>
    /// </property>
    /// <property name="OuterStartExtent">
    /// <description>
    /// Gets or sets the outer start extent of this range in percent relative to the gauges scale.
    /// </description>
    /// </property>
    /// <property name="Outline">
    /// <description>Gets or sets the brush used to draw the outline of the range.</description>
    /// </property>
    /// <property name="StartValue">
    /// <description>
    /// Gets or sets the start value on the numeric scale that this range represents.
    /// </description>
    /// </property>
    /// <property name="StrokeThickness">
    /// <description>Gets or sets the thickness of the outline of the range.</description>
    /// </property>
    internal class RadialGaugeRangeMediator<TElement, TNative> : Infragistics.Portable.Runtime.IMediator, System.IDisposable, Infragistics.Portable.Runtime.IXFMediator where TElement : global::Infragistics.XamarinForms.Controls.Gauges.RadialGaugeRange where TNative : Infragistics.Controls.Gauges.RadialGaugeRange
    {

#pragma warning disable 1591
        internal TElement _previousXfElement;

        private TElement _xamarinFormElement;

        internal readonly TNative NativeElement;

        /// <summary>
        /// Same guard sentinel as the linear mediator: it matches no property name until a relay is
        /// in progress.
        /// </summary>
        private string _currentInternalPropertyChanged = "{_Nothing_}";

        internal static readonly System.Collections.Generic.IDictionary<string, string> NativeToInternalTable;

        internal static readonly System.Collections.Generic.IDictionary<string, string> XfToInternalTable;
#pragma warning restore 1591

        /// <summary>
        /// Initializes a new instance of the <see cref="RadialGaugeRangeMediator{TElement, TNative}"/> class.
        /// </summary>
        /// <param name="native">The native.</param>
        internal RadialGaugeRangeMediator(TNative native)
        {
            this.NativeElement = native;
        }



        /// <summary>
        /// Initializes the <see cref="RadialGaugeRangeMediator{TElement, TNative}"/> class.
        /// </summary>
        static RadialGaugeRangeMediator()
        {
            NativeToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();
            XfToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();
            GaugeXfRendererExternalObjectRegistration.Init();
        }





        /// <summary>
        /// Xamarin.Forms change handler. It maps the name, drops echoes of the property being
        /// relayed, and restores the guard afterwards.
        /// </summary>
        private void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.XamarinFormElement == null) return;
            string internalName = e.PropertyName == null ? "" : e.PropertyName;
            if (XfToInternalTable.Count > 0 && !XfToInternalTable.TryGetValue(internalName, out internalName))
            {
            	internalName = e.PropertyName;
            }
            // Drops the change when it is an echo of the property currently being relayed. This
            // prevents endless ping-pong between the two sides.
            if (internalName == this._currentInternalPropertyChanged)
            {
                return;
            }
            string currentInternalPropertyChangedTemp = this._currentInternalPropertyChanged;
            this._currentInternalPropertyChanged = internalName;
            try
            {
                this.OnElementPropertyChanged(e.PropertyName);
            }
            finally
            {
                this._currentInternalPropertyChanged = currentInternalPropertyChangedTemp;
            }
        }
        /// <summary>
        /// Native change handler. It has the same echo guard and null-name handling as the element
        /// handler.
        /// </summary>
        private void OnNativePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.XamarinFormElement == null) return;
            string internalName = e.PropertyName == null ? "" : e.PropertyName;
            if (NativeToInternalTable.Count > 0 && !NativeToInternalTable.TryGetValue(internalName, out internalName))
            {
            	internalName = e.PropertyName;
            }
            if (internalName == this._currentInternalPropertyChanged)
            {
                return;
            }
            string currentInternalPropertyChangedTemp = this._currentInternalPropertyChanged;
            this._currentInternalPropertyChanged = internalName;
            try
            {
                this.OnNativePropertyChanged(e.PropertyName);
            }
            finally
            {
                this._currentInternalPropertyChanged = currentInternalPropertyChangedTemp;
            }
        }
        void System.IDisposable.Dispose()
        {
            if (null != this._xamarinFormElement)
            {
                this.OnElementChanged(this._xamarinFormElement, default(TElement));
            }
        }
        /// <summary>
        /// Gets the source xf external object.
        /// </summary>
        object Infragistics.Portable.Runtime.IMediator.Source
        {
            get
            {
                return this._xamarinFormElement;
            }
        }


        /// <summary>
        /// Gets the target native object.
        /// </summary>
        object Infragistics.Portable.Runtime.IMediator.Target
        {
            get
            {
                return this.NativeElement;
            }
        }

        /// <summary>
        /// Gets or sets the Xamarin.Forms element this mediator relays properties from.
        /// </summary>
        internal TElement XamarinFormElement
        {
            get
            {
                return this._xamarinFormElement;
            }
            set
            {
                if (value != this._xamarinFormElement)
                {
                    TElement prevEl = this._xamarinFormElement;
                    this._xamarinFormElement = value;
                    try
                    {
                        //help forminheritance
                        this._previousXfElement = prevEl;
                        this.OnElementChanged(prevEl, value);
                    }
                    finally
                    {
                        this._previousXfElement = default(TElement);
                    }
                }
            }
        }
        /// <summary>
        /// Called when [element changed].
        /// </summary>
        /// <param name="oldElement">The old element.</param>
        /// <param name="newElement">The new element.</param>
        protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
        {
            #region Add notifications
            // Unlinks the old element only when it still refers to this native range.
            if (oldElement != null && oldElement.ConcreteObject == this.NativeElement)
            {
                oldElement.ConcreteObject = null;
            }
            if (newElement != null)
            {
                newElement.ConcreteObject = this.NativeElement;
            }


            this.NativeElement.Implementation.XfExternalObject = newElement;
            if (oldElement != null)
            {
                ((System.ComponentModel.INotifyPropertyChanged)oldElement).PropertyChanged -= this.OnElementPropertyChanged;
            }
            if (oldElement != null && this.NativeElement != null)
            {
               ((System.ComponentModel.INotifyPropertyChanged)this.NativeElement).PropertyChanged -= this.OnNativePropertyChanged; 
            }
            // Replays values already set on the new element before subscribing, so the native
            // range matches it from the start.
            if (newElement != null)
            {
                System.Collections.Generic.List<string> xfPropertiesWithValues = new System.Collections.Generic.List<string>(((Infragistics.XamarinForms.Controls.ElementBase)newElement).GetPropertiesWithValues());
                foreach (string xfPropertyName in xfPropertiesWithValues)
                {
                    this.OnElementPropertyChanged(xfPropertyName);
                }
            }
            if (newElement != null)
            { 
                ((System.ComponentModel.INotifyPropertyChanged)newElement).PropertyChanged += this.OnElementPropertyChanged;
            }
            if (newElement != null && this.NativeElement != null)
            {
               ((System.ComponentModel.INotifyPropertyChanged)this.NativeElement).PropertyChanged += this.OnNativePropertyChanged;
            }
            // Notifies the native hook with an empty name, meaning all properties, after attach.
            if (newElement != null)
            {
            	this.OnNativePropertyChanged("");
            }
            #endregion

        }




        #region Internal Implementation

        /// <summary>
        /// When overridden in a derived class this method is called when the property changed event is fired.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        internal virtual void OnElementPropertyChanged(string propertyName)
        {
            // Property names not listed here are ignored. Brushes are converted; numeric values
            // and names are copied as they are.
            switch (propertyName)
            {
                case "Brush":
                    this.NativeElement.Brush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(XamarinFormElement.Brush));
                    return;
                case "EndValue":
                    this.NativeElement.EndValue = XamarinFormElement.EndValue;
                    return;
                case "InnerEndExtent":
                    this.NativeElement.InnerEndExtent = XamarinFormElement.InnerEndExtent;
                    return;
                case "InnerStartExtent":
                    this.NativeElement.InnerStartExtent = XamarinFormElement.InnerStartExtent;
                    return;
                case "Name":
                    this.NativeElement.Name = XamarinFormElement.Name;
                    return;
                case "OuterEndExtent":
                    this.NativeElement.OuterEndExtent = XamarinFormElement.OuterEndExtent;
                    return;
                case "OuterStartExtent":
                    this.NativeElement.OuterStartExtent = XamarinFormElement.OuterStartExtent;
                    return;
                case "Outline":
                    this.NativeElement.Outline = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(XamarinFormElement.Outline));
                    return;
                case "StartValue":
                    this.NativeElement.StartValue = XamarinFormElement.StartValue;
                    return;
                case "StrokeThickness":
                    this.NativeElement.StrokeThickness = XamarinFormElement.StrokeThickness;
                    return;
            }
        }
        /// <summary>
        /// When overridden in a derived class this method is called when the property changed event is fired.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        internal virtual void OnNativePropertyChanged(string propertyName)
        {
        }

        #endregion Internal Implementation

        #region IXFMediator Description
        /// <summary>
        /// Sets the source object to relay to. The source object is the associated Xamarin.Forms object that this mediator relays properties to.
        /// </summary>
        /// <param name="newSource">The object that provides set and get property resolution for a XF property. This is often a Xamarin.Forms object.</param>
        void Infragistics.Portable.Runtime.IXFMediator.SetSource(object newSource)
        {
			// A wrong source type throws on the cast. Null detaches.
			this.XamarinFormElement = (TElement)newSource;
		}
        #endregion IXFMediator Description
    }
}
