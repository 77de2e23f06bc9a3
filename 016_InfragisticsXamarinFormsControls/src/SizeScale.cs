/*
 * Holds bindable scale settings (a logarithmic flag, a logarithm base, and minimum and maximum
 * values) alongside a lazily obtained implementation object. Both the Implementation getter and
 * the interface object call CreateXfMediator when nothing is attached yet. Handlers added to
 * PropertyUpdated are kept here. There is one forwarding subscription to the implementation, and
 * it exists only while at least one handler is attached; InitializeImplementation moves that
 * subscription when the implementation is swapped.
 */
using Infragistics.Portable.Runtime;
using System;
using Xamarin.Forms;
namespace Infragistics.XamarinForms.Controls.Charts
{
	public class SizeScale : BindableBase, IXFWidgetExternalObject
	{
		public SizeScale()
		{
		}
		static SizeScale()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
			DataChartXFExternalObjectRegistration.Init();
		}
		public static readonly BindableProperty IsLogarithmicProperty = BindableProperty.Create("IsLogarithmic", typeof(Boolean), typeof(SizeScale), false, BindingMode.OneWay, (o, v) => { (o as SizeScale).MarkHasValue("IsLogarithmic"); return true; });
		public Boolean IsLogarithmic
		{
			get
			{
				return (Boolean)this.GetValue(IsLogarithmicProperty); 
			}
			set
			{
				this.SetValue(IsLogarithmicProperty, value); 
			}
		}

		public static readonly BindableProperty LogarithmBaseProperty = BindableProperty.Create("LogarithmBase", typeof(Int32), typeof(SizeScale), (Int32)10, BindingMode.OneWay, (o, v) => { (o as SizeScale).MarkHasValue("LogarithmBase"); return true; });
		public Int32 LogarithmBase
		{
			get
			{
				return (Int32)this.GetValue(LogarithmBaseProperty); 
			}
			set
			{
				this.SetValue(LogarithmBaseProperty, value); 
			}
		}

		/// <summary>
		/// Both bounds default to NaN rather than a number, and nothing here checks that
		/// MinimumValue stays below MaximumValue.
		/// </summary>
		public static readonly BindableProperty MaximumValueProperty = BindableProperty.Create("MaximumValue", typeof(Double), typeof(SizeScale), Double.NaN, BindingMode.OneWay, (o, v) => { (o as SizeScale).MarkHasValue("MaximumValue"); return true; });
		public Double MaximumValue
		{
			get
			{
				return (Double)this.GetValue(MaximumValueProperty); 
			}
			set
			{
				this.SetValue(MaximumValueProperty, value); 
			}
		}

		public static readonly BindableProperty MinimumValueProperty = BindableProperty.Create("MinimumValue", typeof(Double), typeof(SizeScale), Double.NaN, BindingMode.OneWay, (o, v) => { (o as SizeScale).MarkHasValue("MinimumValue"); return true; });
		public Double MinimumValue
		{
			get
			{
				return (Double)this.GetValue(MinimumValueProperty); 
			}
			set
			{
				this.SetValue(MinimumValueProperty, value); 
			}
		}

		internal object ConcreteObject { get; set; }
		internal ISizeScaleImplementation Implementation { get { if (this._implementation == null) CreateXfMediator(); return _implementation; } }
		object IXFWidgetExternalObject.XFInternalObject { get { if (ConcreteObject == null) CreateXfMediator(); return WidgetUtilities.FromExternalObject(ConcreteObject); } }
		/// <summary>
		/// Acts only while ConcreteObject is null. It looks up a native object for this wrapper and
		/// makes a new mediator take this instance as its source.
		/// </summary>
		private void CreateXfMediator()
		{
			if (ConcreteObject == null)
			{
				object native = null;
				if (native == null)
					native = ExternalObjectFactory.NativeFromXf(this, null);
				ExternalObjectFactory.CreateXfMediator(native).SetSource(this);
			}
		}
		ISizeScaleImplementation _implementation;
		internal virtual void InitializeImplementation(ISizeScaleImplementation newImpl)
		{
			// Reading Implementation here can itself call CreateXfMediator when no implementation
			// is held yet; the forwarding handler moves only while someone is listening, so a
			// scale with no handlers never subscribes.
			if (Implementation != null && _propertyUpdated != null)
			{
				Implementation.PropertyUpdated -= OnPropertyUpdated;
			}
			if (newImpl != null && _propertyUpdated != null)
			{
				newImpl.PropertyUpdated += OnPropertyUpdated;
			}
			this._implementation = newImpl;
		}
		private PropertyUpdatedEventHandler _propertyUpdated;
		private void OnPropertyUpdated(object sender, PropertyUpdatedEventArgs e)
		{
			if (_propertyUpdated != null)
			{
				_propertyUpdated(this, e);
			}
		}
		/// <summary>
		/// Subscribes to the implementation only when the handler list goes from empty to
		/// non-empty, and unsubscribes only when it goes back to empty. For example, adding A
		/// subscribes, adding B does not, removing A keeps the subscription, and removing B drops
		/// it.
		/// </summary>
		public event PropertyUpdatedEventHandler PropertyUpdated
		{
			add
			{
				PropertyUpdatedEventHandler propertyUpdated = _propertyUpdated;
				_propertyUpdated += value;
				if (_propertyUpdated != null && propertyUpdated == null && this.Implementation != null)
				{
					Implementation.PropertyUpdated += OnPropertyUpdated;
				}
			}
			remove
			{
				PropertyUpdatedEventHandler propertyUpdated = _propertyUpdated;
				_propertyUpdated -= value;
				if (_propertyUpdated == null && propertyUpdated != null && this.Implementation != null)
				{
					Implementation.PropertyUpdated -= OnPropertyUpdated;
				}
			}
		}
	}
}
