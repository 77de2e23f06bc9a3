/*
 * Links a Xamarin.Forms StackedFragmentSeries element to a native chart StackedFragmentSeries and
 * copies element property changes to the native object. Setting XamarinFormElement calls
 * OnElementChanged, which cross-links the two objects, moves the element's set values across, and
 * then listens to PropertyChanged on both. Dispose runs the detach half by passing null as the new
 * element. Incoming change names are mapped through per-type static tables and checked against
 * _currentInternalPropertyChanged, which both directions share, to suppress re-entrant handling of
 * the same name. The native PropertyUpdated event is forwarded only while someone listens.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using Infragistics.Portable.Runtime;

	using NativeT = Infragistics.Controls.Charts.StackedFragmentSeries;
	using ElementT = Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries;
	using Infragistics.Controls.Charts;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts.Internal;
	using Infragistics.Shared;

	internal partial class StackedFragmentSeriesMediator<TElement, TNative>
		: IMediator, IDisposable, IXFMediator, IStackedFragmentSeriesImplementation where TElement : StackedFragmentSeries where TNative : Infragistics.Controls.Charts.StackedFragmentSeries
	{
		#region Constructors
		#region Public
		/// <summary>
		/// Only the element can be replaced; the native object given here stays for the mediator's
		/// lifetime.
		/// </summary>
		internal StackedFragmentSeriesMediator(TNative native)
		{
			this.NativeElement = native;
		}

		#endregion //Constructor
		#endregion //Constructors

		/// <summary>
		/// Non-default only during the setter's call to OnElementChanged, where it holds the
		/// element being replaced.
		/// </summary>
		internal TElement _previousXfElement;
		private TElement _xamarinFormElement;
		internal readonly TNative NativeElement;
		/// <summary>
		/// Property-name maps for native and element names. While a table is empty, names pass
		/// through unchanged.
		/// </summary>
		static internal readonly IDictionary<string, string> NativeToInternalTable;
		static internal readonly IDictionary<string, string> XfToInternalTable;

		/// <summary>
		/// Runs once for each distinct TElement/TNative combination, each with its own empty
		/// tables, and triggers the registration Init before first use.
		/// </summary>
		static StackedFragmentSeriesMediator()
		{
			NativeToInternalTable = new ConcurrentDictionary<string, string>();
			XfToInternalTable = new ConcurrentDictionary<string, string>();

			Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();

		}

		/// <summary>
		/// Unhooks only when an element is attached. The field is not cleared, so Source still
		/// returns the old element afterwards.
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
		/// Holds the internal name of the property being forwarded right now; the starting marker
		/// means no forward is in progress.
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
				// Reassigning the element that is already attached is a no-op.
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
						// Reset in finally, so _previousXfElement does not keep the old element
						// even if OnElementChanged throws.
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

			// Written even for a null newElement, which clears the native object's reference to
			// the departing element.
			this.NativeElement.Implementation.XfExternalObject = (System.Object)newElement;
			// The old element's implementation is reset to null before the new element receives
			// this mediator.
			if (oldElement != null)
			{
				oldElement.InitializeImplementation((IStackedFragmentSeriesImplementation)null);
			}

			if (newElement != null)
			{
				newElement.InitializeImplementation((IStackedFragmentSeriesImplementation)this);
			}

			if (oldElement != null)
			{
				((System.ComponentModel.INotifyPropertyChanged)((System.Object)oldElement)).PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.OnElementPropertyChanged);
			}

			// The native handler is removed only when there was an old element, which matches the
			// condition under which it is added below.
			if (oldElement != null && this.NativeElement != null)
			{
				((System.ComponentModel.INotifyPropertyChanged)(System.Object)this.NativeElement).PropertyChanged -= this.OnNativePropertyChanged;
			}

			if (newElement != null)
			{
				// Initialize any properties which are set to non-default values.
				foreach (var element in new System.Collections.Generic.List<string>(((Infragistics.XamarinForms.Controls.ElementBase)((System.Object)newElement)).GetPropertiesWithValues()))
				{
					// Values flow across through the string overload before either handler is
					// attached, so the echo guard is not involved. The list copy means the loop
					// does not depend on the returned collection staying unchanged.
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
				// Called with an empty name after the subscriptions are in place, so native-side
				// handling runs once for the new element.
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


			// Null names become "". A failed TryGetValue leaves prop null, hence the reset to the
			// raw name. Example: with an empty table, "Title" remains "Title".
			string prop = e.PropertyName ?? "";

			if (StackedFragmentSeriesMediator<TElement, TNative>.XfToInternalTable.Count > 0 && !StackedFragmentSeriesMediator<TElement, TNative>.XfToInternalTable.TryGetValue(prop, out prop))
			{
				prop = e.PropertyName;
			}

			// Example: if setting Thickness on the native object raised a change named "Thickness"
			// back into this mediator, it would stop here instead of forwarding again.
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
				// Puts back the outer name, so nested forwards of different properties unwind in
				// order, even when an exception is thrown.
				this._currentInternalPropertyChanged = prevChanged;
			}
		}

		/// <summary>
		/// Forwards one element property, chosen by name, to the native object. Names not listed
		/// are ignored, and plain values are assigned directly.
		/// </summary>
		internal virtual void OnElementPropertyChanged(string propertyName)
		{
			if (propertyName == "AreaFillOpacity")
			{
				this.NativeElement.AreaFillOpacity = this.XamarinFormElement.AreaFillOpacity;
			}
			else if (propertyName == "Brush")
			{
				// Brushes pass through two conversions: XFAPIConverter.ConvertInternal on the
				// Xamarin.Forms value, then APIConverter.Convert to the native brush type.
				this.NativeElement.Brush = global::Infragistics.Core.APIConverter.Convert(global::Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.Brush));
			}
			else if (propertyName == "LegendItemVisibility")
			{
				this.NativeElement.LegendItemVisibility = this.XamarinFormElement.LegendItemVisibility;
			}
			else if (propertyName == "MarkerBrush")
			{
				this.NativeElement.MarkerBrush = global::Infragistics.Core.APIConverter.Convert(global::Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MarkerBrush));
			}
			else if (propertyName == "MarkerOutline")
			{
				this.NativeElement.MarkerOutline = global::Infragistics.Core.APIConverter.Convert(global::Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MarkerOutline));
			}
			else if (propertyName == "MarkerType")
			{
				// An enum cast keeps the numeric value, so this relies on the two MarkerType enums
				// having matching member values.
				this.NativeElement.MarkerType = (global::Infragistics.Controls.Charts.MarkerType)this.XamarinFormElement.MarkerType;
			}
			else if (propertyName == "Name")
			{
				this.NativeElement.Name = this.XamarinFormElement.Name;
			}
			else if (propertyName == "Opacity")
			{
				this.NativeElement.Opacity = this.XamarinFormElement.Opacity;
			}
			else if (propertyName == "Outline")
			{
				this.NativeElement.Outline = global::Infragistics.Core.APIConverter.Convert(global::Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.Outline));
			}
			else if (propertyName == "RadiusX")
			{
				this.NativeElement.RadiusX = this.XamarinFormElement.RadiusX;
			}
			else if (propertyName == "RadiusY")
			{
				this.NativeElement.RadiusY = this.XamarinFormElement.RadiusY;
			}
			else if (propertyName == "Thickness")
			{
				this.NativeElement.Thickness = this.XamarinFormElement.Thickness;
			}
			else if (propertyName == "Title")
			{
				this.NativeElement.Title = this.XamarinFormElement.Title;
			}
			else if (propertyName == "ValueMemberPath")
			{
				this.NativeElement.ValueMemberPath = this.XamarinFormElement.ValueMemberPath;
			}
			else if (propertyName == "Visibility")
			{
				this.NativeElement.Visibility = this.XamarinFormElement.Visibility;
			}
		}

		/// <summary>
		/// Follows the element-side handler but maps names with NativeToInternalTable. The shared
		/// guard field stops a forward in one direction from re-triggering the same name in the
		/// other.
		/// </summary>
		private void OnNativePropertyChanged(System.Object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (this.XamarinFormElement == null)
			{
				// Any del args from destructor needs to be ignored.
				return;
			}

			string prop = e.PropertyName ?? "";

			if (StackedFragmentSeriesMediator<TElement, TNative>.NativeToInternalTable.Count > 0 && !StackedFragmentSeriesMediator<TElement, TNative>.NativeToInternalTable.TryGetValue(prop, out prop))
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

		#region IXFMediator Members
		void Infragistics.Portable.Runtime.IXFMediator.SetSource(System.Object newSource)
		{
			// A source that is not a TElement makes the cast throw InvalidCastException; null
			// detaches the current element.
			this.XamarinFormElement = (TElement)newSource;

		}
		#endregion

		#region IStackedFragmentSeriesImplementation members

		private Infragistics.XamarinForms.Controls.PropertyUpdatedEventHandler _propertyUpdated;

		private void OnNativeElement_PropertyUpdated(System.Object sender, Infragistics.Controls.PropertyUpdatedEventArgs e)
		{
			// Converts the native args via FromNativeToXfObject, then raises the Xamarin.Forms
			// event with this mediator as the sender.
			Infragistics.XamarinForms.Controls.PropertyUpdatedEventArgs o2 = (Infragistics.XamarinForms.Controls.PropertyUpdatedEventArgs)WidgetUtilities.FromNativeToXfObject((object)e);
			this._propertyUpdated.Invoke((System.Object)this, (Infragistics.XamarinForms.Controls.PropertyUpdatedEventArgs)o2);
		}

		event Infragistics.XamarinForms.Controls.PropertyUpdatedEventHandler IStackedFragmentSeriesImplementation.PropertyUpdated
		{
			add
			{
				var previous = this._propertyUpdated;
				this._propertyUpdated += value;
				// Only the first subscriber, arriving when there were no previous handlers,
				// attaches to the native PropertyUpdated, which keeps a single native
				// subscription.
				if (this._propertyUpdated != null && previous == null)
				{
					((Infragistics.Controls.Charts.StackedFragmentSeries)((System.Object)this.NativeElement)).PropertyUpdated += this.OnNativeElement_PropertyUpdated;
				}

			}
			remove
			{
				var previous = this._propertyUpdated;
				this._propertyUpdated -= value;
				// The native subscription is removed once no handlers remain.
				if (this._propertyUpdated == null && previous != null)
				{
					((Infragistics.Controls.Charts.StackedFragmentSeries)((System.Object)this.NativeElement)).PropertyUpdated -= this.OnNativeElement_PropertyUpdated;
				}

			}
		}
		#endregion	
	}
} // namespace
