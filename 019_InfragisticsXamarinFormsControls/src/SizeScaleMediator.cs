/*
 * Keeps a Xamarin.Forms SizeScale element and a native chart SizeScale in step by copying changed
 * element properties onto the native object. Assigning XamarinFormElement, directly or through
 * IXFMediator.SetSource, runs OnElementChanged. That method links the element and the native
 * object to each other, pushes the element's already-set values across, and then subscribes to
 * PropertyChanged on both sides. Dispose runs the same method with a null new element to unhook.
 * Both change handlers map the property name through a static table and share
 * _currentInternalPropertyChanged as a guard, so a change that is already being forwarded is not
 * handled again under the same name. The native PropertyUpdated event is relayed only while this
 * mediator's own PropertyUpdated has subscribers.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Infragistics.Portable.Runtime;

	using NativeT = Infragistics.Controls.Charts.SizeScale;
	using ElementT = Infragistics.XamarinForms.Controls.Charts.SizeScale;
	using Infragistics.Controls.Charts;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts.Internal;
	using Infragistics.Shared;

	internal class SizeScaleMediator<TElement, TNative>
		: IMediator, IDisposable, IXFMediator, ISizeScaleImplementation where TElement : SizeScale where TNative : Infragistics.Controls.Charts.SizeScale
	{
		#region Constructors
		#region Public
		/// <summary>
		/// The native object stays fixed for the mediator's lifetime; only the element side can be
		/// swapped later.
		/// </summary>
		internal SizeScaleMediator(TNative native)
		{
			this.NativeElement = native;
		}

		#endregion //Constructor
		#endregion //Constructors

		/// <summary>
		/// Holds the outgoing element only while the setter's call to OnElementChanged runs, so
		/// overrides can inspect it. It is reset to default afterwards.
		/// </summary>
		internal TElement _previousXfElement;
		private TElement _xamarinFormElement;
		internal readonly TNative NativeElement;
		/// <summary>
		/// Maps native and element property names to the internal name used by the echo guard.
		/// While a table is empty, names are used unchanged.
		/// </summary>
		static internal readonly IDictionary<string, string> NativeToInternalTable;
		static internal readonly IDictionary<string, string> XfToInternalTable;

		/// <summary>
		/// A static constructor of a generic class runs once for each closed TElement/TNative
		/// combination, so each pairing gets its own two empty tables. It also calls the
		/// registration Init before any mediator of that type is used.
		/// </summary>
		static SizeScaleMediator()
		{
			NativeToInternalTable = new ConcurrentDictionary<string, string>();
			XfToInternalTable = new ConcurrentDictionary<string, string>();

			Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();

		}

		/// <summary>
		/// Detaches by running OnElementChanged with a null new element. The _xamarinFormElement
		/// field keeps its reference. Nothing happens if no element was attached.
		/// </summary>
		void System.IDisposable.Dispose()
		{
			if (this._xamarinFormElement != null)
			{
				this.OnElementChanged(this._xamarinFormElement, default(TElement));
			}
		}

		object IMediator.Source
		{
			get
			{
				return this._xamarinFormElement;
			}
		}

		object IMediator.Target
		{
			get
			{
				return this.NativeElement;
			}
		}

		/// <summary>
		/// Holds the internal name of the property currently being forwarded; the initial marker
		/// stands for none. A change whose mapped name equals it is dropped.
		/// </summary>
		private string _currentInternalPropertyChanged = "{_Nothing_}";

		[SuppressMessage("Microsoft.Usage", "CA2201:DoNotRaiseReservedExceptionTypes", Justification = "Off spec error to expose internally")]
		internal TElement XamarinFormElement
		{
			get
			{
				return this._xamarinFormElement;
			}
			set
			{
				// Assigning the element that is already attached does nothing, so the attach logic
				// never runs twice for one element.
				if (value != this._xamarinFormElement)
				{
					TElement previous = this._xamarinFormElement;
					this._xamarinFormElement = value;
					try
					{
						this._previousXfElement = previous;


						this.OnElementChanged(previous, value);
					}
					finally
					{
						// Cleared in finally, so the old element is not left visible even when
						// OnElementChanged throws.
						this._previousXfElement = default(TElement);
					}
				}
			}
		}

		protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
		{
			if (oldElement != null && oldElement.ConcreteObject == this.NativeElement)
			{
				// This check is here to prevent the case where the mediator has been re-used

				oldElement.ConcreteObject = null;
			}

			if (newElement != null)
			{
				newElement.ConcreteObject = this.NativeElement;
			}

			// This is written even when newElement is null, which clears the native side's
			// reference to the departing element.
			this.NativeElement.Implementation.XfExternalObject = (System.Object)newElement;
			if (oldElement != null)
			{
				oldElement.InitializeImplementation((ISizeScaleImplementation)null);
			}

			if (newElement != null)
			{
				newElement.InitializeImplementation((ISizeScaleImplementation)this);
			}

			// Handlers come off the old element and the native object before any value is pushed,
			// so later changes on the old element no longer reach the native object.
			if (oldElement != null)
			{
				((System.ComponentModel.INotifyPropertyChanged)((System.Object)oldElement)).PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.OnElementPropertyChanged);
			}

			if (oldElement != null && this.NativeElement != null)
			{
				((System.ComponentModel.INotifyPropertyChanged)(System.Object)this.NativeElement).PropertyChanged -= this.OnNativePropertyChanged;
			}

			if (newElement != null)
			{
				// Initialize any properties which are set to non-default values.
				foreach (var element in new System.Collections.Generic.List<string>(((Infragistics.XamarinForms.Controls.BindableBase)((System.Object)newElement)).GetPropertiesWithValues()))
				{
					// This calls the string overload directly and before the PropertyChanged
					// handlers are attached, so the initial values bypass the echo guard. The loop
					// runs over a copied list, so it does not depend on the returned collection
					// staying unchanged while values are forwarded.
					this.OnElementPropertyChanged((System.String)element);
				}
			}

			if (newElement != null)
			{
				((System.ComponentModel.INotifyPropertyChanged)((System.Object)newElement)).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.OnElementPropertyChanged);
			}

			if (newElement != null && this.NativeElement != null)
			{
				((System.ComponentModel.INotifyPropertyChanged)(System.Object)this.NativeElement).PropertyChanged += this.OnNativePropertyChanged;
			}

			if (newElement != null)
			{
				// An empty name is passed once after subscribing, which gives overrides of
				// OnNativePropertyChanged a chance to react to the native object's current state.
				this.OnNativePropertyChanged(string.Empty);
			}

		}

		private void OnElementPropertyChanged(System.Object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (this.XamarinFormElement == null)
			{
				// Any del args from destructor needs to be ignored.
				return;
			}


			// A null PropertyName becomes "" for the lookup. TryGetValue sets prop to null when
			// the name is missing, so the fallback below restores the raw name. Example: with an
			// empty table, "MinimumValue" stays "MinimumValue".
			string prop = e.PropertyName ?? "";

			if (SizeScaleMediator<TElement, TNative>.XfToInternalTable.Count > 0 && !SizeScaleMediator<TElement, TNative>.XfToInternalTable.TryGetValue(prop, out prop))
			{
				prop = e.PropertyName;
			}

			// Example: while "MaximumValue" is being forwarded, a nested change named
			// "MaximumValue" is ignored, but a nested "MinimumValue" change still runs.
			if (prop == this._currentInternalPropertyChanged)
			{
				return;
			}

			var prevChanged = this._currentInternalPropertyChanged;
			this._currentInternalPropertyChanged = prop;
			try
			{
				this.OnElementPropertyChanged(e.PropertyName);

			}
			finally
			{
				// Restoring the outer name rather than the marker lets nested forwards of
				// different names unwind in order, even after an exception.
				this._currentInternalPropertyChanged = prevChanged;
			}
		}

		/// <summary>
		/// Copies one named property from the element to the native object. Names not listed here
		/// are ignored.
		/// </summary>
		internal virtual void OnElementPropertyChanged(string propertyName)
		{
			if (propertyName == "IsLogarithmic")
			{
				this.NativeElement.IsLogarithmic = this.XamarinFormElement.IsLogarithmic;
			}
			else if (propertyName == "LogarithmBase")
			{
				this.NativeElement.LogarithmBase = this.XamarinFormElement.LogarithmBase;
			}
			else if (propertyName == "MaximumValue")
			{
				this.NativeElement.MaximumValue = this.XamarinFormElement.MaximumValue;
			}
			else if (propertyName == "MinimumValue")
			{
				this.NativeElement.MinimumValue = this.XamarinFormElement.MinimumValue;
			}
		}

		private void OnNativePropertyChanged(System.Object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Follows the element-side handler but maps names with NativeToInternalTable. Both
			// directions share one guard field, so a name being forwarded one way blocks its echo
			// coming back the other way.
			if (this.XamarinFormElement == null)
			{
				// Any del args from destructor needs to be ignored.
				return;
			}

			string prop = e.PropertyName ?? "";

			if (SizeScaleMediator<TElement, TNative>.NativeToInternalTable.Count > 0 && !SizeScaleMediator<TElement, TNative>.NativeToInternalTable.TryGetValue(prop, out prop))
			{
				prop = e.PropertyName;
			}

			if (prop == this._currentInternalPropertyChanged)
			{
				return;
			}

			var prevChanged = this._currentInternalPropertyChanged;
			this._currentInternalPropertyChanged = prop;
			try
			{
				this.OnNativePropertyChanged(e.PropertyName);

			}
			finally
			{
				this._currentInternalPropertyChanged = prevChanged;
			}
		}

		/// <summary>
		/// Does nothing here; it is virtual so a derived mediator can react to native changes.
		/// </summary>
		internal virtual void OnNativePropertyChanged(string propertyName)
		{
		}

		#region IXFMediator Members
		void Infragistics.Portable.Runtime.IXFMediator.SetSource(System.Object newSource)
		{
			// The cast throws InvalidCastException when newSource is not a TElement. A null source
			// is accepted and detaches the current element through the setter.
			this.XamarinFormElement = (TElement)newSource;

		}
		#endregion

		#region ISizeScaleImplementation members

		private Infragistics.XamarinForms.Controls.PropertyUpdatedEventHandler _propertyUpdated;

		/// <summary>
		/// Converts the native event args with FromNativeToXfObject and re-raises them with this
		/// mediator as the sender.
		/// </summary>
		private void OnNativeElement_PropertyUpdated(System.Object sender, Infragistics.Controls.PropertyUpdatedEventArgs e)
		{
			Infragistics.XamarinForms.Controls.PropertyUpdatedEventArgs o2 = (Infragistics.XamarinForms.Controls.PropertyUpdatedEventArgs)WidgetUtilities.FromNativeToXfObject((object)e);
			this._propertyUpdated.Invoke((System.Object)this, (Infragistics.XamarinForms.Controls.PropertyUpdatedEventArgs)o2);
		}

		event Infragistics.XamarinForms.Controls.PropertyUpdatedEventHandler ISizeScaleImplementation.PropertyUpdated
		{
			add
			{
				var previous = this._propertyUpdated;
				this._propertyUpdated += value;
				// The native subscription is made only when the first handler arrives, which keeps
				// a single handler on the native object however many listeners there are.
				if (this._propertyUpdated != null && previous == null)
				{
					((Infragistics.Controls.Charts.SizeScale)((System.Object)this.NativeElement)).PropertyUpdated += this.OnNativeElement_PropertyUpdated;
				}

			}
			remove
			{
				var previous = this._propertyUpdated;
				this._propertyUpdated -= value;
				// The native subscription is dropped only when the last handler leaves.
				if (this._propertyUpdated == null && previous != null)
				{
					((Infragistics.Controls.Charts.SizeScale)((System.Object)this.NativeElement)).PropertyUpdated -= this.OnNativeElement_PropertyUpdated;
				}

			}
		}
		#endregion	
	}
} // namespace
