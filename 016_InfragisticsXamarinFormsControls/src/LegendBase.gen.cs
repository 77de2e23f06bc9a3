using System;
using Xamarin.Forms;
using Infragistics.Collections;
using Infragistics.XamarinForms.Controls;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Represents the base class for legends.
    /// </summary>
    public  abstract class LegendBase : Infragistics.XamarinForms.Controls.ViewBase, IXFWidgetExternalObject
    {
        private object  _concreteObject;
        private ILegendBaseImplementation _implementation;

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public LegendBase()
        {
        }

        #region Members

        #region ChartOwner

        /// <summary>
        /// Identifies the <see cref="ChartOwner"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ChartOwnerProperty = BindableProperty.Create("ChartOwner", typeof(Infragistics.Core.Controls.Charts.ILegendOwner), typeof(LegendBase), null, BindingMode.OneWay,
            (o, v) =>
            {
                ((LegendBase)o).MarkHasValue("ChartOwner");
                // The validator always accepts the value. It only marks ChartOwner as explicitly
                // set.
                return true;
            });

        /// <summary>
        /// Gets or sets the legend owner for the provider series.
        /// </summary>
        public Infragistics.Core.Controls.Charts.ILegendOwner ChartOwner
		{
            get
            {
                object value = this.GetValue(ChartOwnerProperty);
                return (Infragistics.Core.Controls.Charts.ILegendOwner)value; 
            }
            set
            {
                this.SetValue(ChartOwnerProperty, value); 
            }
        }

        #endregion //ChartOwner

        #region IsFinancial

        /// <summary>
        /// Identifies the <see cref="IsFinancial"/> bindable property key.
        /// </summary>
        internal static readonly BindablePropertyKey IsFinancialPropertyKey = BindableProperty.CreateReadOnly("IsFinancial", typeof(bool), typeof(LegendBase), false, BindingMode.OneWayToSource);

        /// <summary>
        /// Identifies the <see cref="IsFinancial"/> bindable property.
        /// </summary>
        public static readonly BindableProperty IsFinancialProperty = IsFinancialPropertyKey.BindableProperty;

        /// <summary>
        /// Gets whether the data is charted against OHLC/Candle data.
        /// </summary>
        public bool IsFinancial
		{
            get
            {
                return (bool)this.GetValue(IsFinancialProperty); 
            }
            internal set
            {
                this.SetValue(IsFinancialPropertyKey, value); 
            }
        }

        #endregion //IsFinancial

        #region IsItemwise

        /// <summary>
        /// Identifies the <see cref="IsItemwise"/> bindable property key.
        /// </summary>
        internal static readonly BindablePropertyKey IsItemwisePropertyKey = BindableProperty.CreateReadOnly("IsItemwise", typeof(bool), typeof(LegendBase), false, BindingMode.OneWayToSource);

        /// <summary>
        /// Identifies the <see cref="IsItemwise"/> bindable property.
        /// </summary>
        public static readonly BindableProperty IsItemwiseProperty = IsItemwisePropertyKey.BindableProperty;

        /// <summary>
        /// Gets whether the data is charted against itemwise data.
        /// </summary>
        public bool IsItemwise
		{
            get
            {
                return (bool)this.GetValue(IsItemwiseProperty); 
            }
            internal set
            {
                this.SetValue(IsItemwisePropertyKey, value); 
            }
        }

        #endregion //IsItemwise

        #region IsScale

        /// <summary>
        /// Identifies the <see cref="IsScale"/> bindable property key.
        /// </summary>
        internal static readonly BindablePropertyKey IsScalePropertyKey = BindableProperty.CreateReadOnly("IsScale", typeof(bool), typeof(LegendBase), false, BindingMode.OneWayToSource);

        /// <summary>
        /// Identifies the <see cref="IsScale"/> bindable property.
        /// </summary>
        public static readonly BindableProperty IsScaleProperty = IsScalePropertyKey.BindableProperty;

        /// <summary>
        /// Gets whether the data is charted against value scales.
        /// </summary>
        public bool IsScale
		{
            get
            {
                return (bool)this.GetValue(IsScaleProperty); 
            }
            internal set
            {
                this.SetValue(IsScalePropertyKey, value); 
            }
        }

        #endregion //IsScale

        #region SeriesOwner

        /// <summary>
        /// Identifies the <see cref="SeriesOwner"/> bindable property.
        /// </summary>
        public static readonly BindableProperty SeriesOwnerProperty = BindableProperty.Create("SeriesOwner", typeof(Infragistics.Core.Controls.Charts.ILegendOwner), typeof(LegendBase), null, BindingMode.OneWay,
            (o, v) =>
            {
                ((LegendBase)o).MarkHasValue("SeriesOwner");
                // The validator always accepts the value. It only marks SeriesOwner as explicitly
                // set.
                return true;
            });

        /// <summary>
        /// Gets or sets the legend owner for the provided series.
        /// </summary>
        public Infragistics.Core.Controls.Charts.ILegendOwner SeriesOwner
		{
            get
            {
                object value = this.GetValue(SeriesOwnerProperty);
                return (Infragistics.Core.Controls.Charts.ILegendOwner)value; 
            }
            set
            {
                this.SetValue(SeriesOwnerProperty, value); 
            }
        }

        #endregion //SeriesOwner
        
        #endregion //Members

        #region Methods

        /// <summary>
        /// Exports the visual data in a serialized form.
        /// </summary>
        /// <returns>Returns the serialized form of the visual data of the legend.</returns>
        public System.String ExportSerializedVisualData()
        { 
            // Unlike BrushScale, this getter never creates the implementation. Until
            // InitializeImplementation has run, both export methods return null.
            if (this.Implementation != null)
            {
				return this.Implementation.ExportSerializedVisualData();
			}
            return null;
        }

        /// <summary>
        /// Exports the visual data.
        /// </summary>
        /// <returns>Returns the visual data of the legend.</returns>
        public Infragistics.Portable.Charts.VisualData.LegendVisualData ExportVisualData()
        { 
            if (this.Implementation != null)
            {
				return this.Implementation.ExportVisualData();
			}
            return null;
        }
        #endregion //Methods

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

        /// <summary>
        /// This getter has no lazy creation. It stays null until InitializeImplementation assigns a
        /// value.
        /// </summary>
        internal ILegendBaseImplementation Implementation
        {
            get
            {
                return this._implementation;
            }
        }

		#endregion

        #region XFInternalObject

        object IXFWidgetExternalObject.XFInternalObject
        {
            get
            {
                // No mediator is created here. The result depends on ConcreteObject having been
                // assigned by other code.
                return WidgetUtilities.FromExternalObject(this.ConcreteObject);
            }
        }

        static LegendBase()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
            DataChartXFExternalObjectRegistration.Init();
        }

        /// <summary>
        /// Replaces the implementation with no event rewiring, because this class forwards no
        /// implementation events.
        /// </summary>
        internal virtual void InitializeImplementation(ILegendBaseImplementation newImpl)
        {
			this._implementation = newImpl;
        }

        internal event OnNativeLegendProvidedHandler NativeLegendProvided;
        internal void RaiseNativeLegendProvided(object nativeElement)
        {
            // The null check and the invoke read the event field twice. A handler removed between
            // the two reads on another thread could make the invoke throw.
            if (this.NativeLegendProvided != null)
            {
                this.NativeLegendProvided(this, nativeElement);
            }
        }
        #endregion //XFInternalObject

    }

    /// <summary>
    /// Represents a list of marker types. 
    /// </summary>
    [Xamarin.Forms.TypeConverter(typeof(MarkerTypeCollectionConverter))]
    public class MarkerTypeCollection : ObservableCollectionWrapper<MarkerType>, IXFWidgetExternalObject
    {
        #region Members

        internal readonly Infragistics.Controls.Charts.Implementation.MarkerTypeCollection _implementation;
        
		#endregion //Members

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public MarkerTypeCollection() : this(new Infragistics.Controls.Charts.Implementation.MarkerTypeCollection())
        {
            
        }

        /// <summary>
        /// The implementation is wrapped in an adapter list that converts each item with
        /// ConvertFrom and ConvertTo, so the public MarkerType items map onto the implementation's
        /// MarkerType values.
        /// </summary>
        internal MarkerTypeCollection(Infragistics.Controls.Charts.Implementation.MarkerTypeCollection impl) : base(new Infragistics.Collections.AdapterNotifyCollection<MarkerType, Infragistics.Controls.Charts.Implementation.MarkerType>(impl, ConvertFrom, ConvertTo))
		{
			this._implementation = impl;
			// This back-reference lets the implementation resolve this wrapper as its external
			// object.
			this._implementation.XfExternalObject = this;
		}
		
        static MarkerTypeCollection()
        {
            DataChartXFExternalObjectRegistration.Init();
        }
        #region IXFWidgetExternalObject

		object IXFWidgetExternalObject.XFInternalObject
        {
            get
            {
                return this.Implementation;
            }
		}

		internal Infragistics.Controls.Charts.Implementation.MarkerTypeCollection Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		#endregion //IXFWidgetExternalObject

        private static MarkerType ConvertFrom(Infragistics.Controls.Charts.Implementation.MarkerType x)
        {
            // The two MarkerType enums list the same names in the same order.
            return (MarkerType)x;
        } 
        
        private static Infragistics.Controls.Charts.Implementation.MarkerType ConvertTo(MarkerType x)
        {
            return (Infragistics.Controls.Charts.Implementation.MarkerType)x;
        }
    }
}
