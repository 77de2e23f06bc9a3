namespace Infragistics.Controls.Charts
{
	using System;
	using System.Linq;
	using System.Text;
	using Infragistics.Collections;
	using System.ComponentModel;
	using Infragistics.Controls.Charts;
	using Infragistics.Controls.Charts.Util;
	using Infragistics.Portable.Runtime;
	using Infragistics.Core.Graphics;
	/// <summary>
	/// Stores properties related to the axis annotation.
	/// </summary>
	public class AxisAnnotation : Infragistics.Portable.Runtime.IWidgetExternalObject, System.ComponentModel.INotifyPropertyChanged
	{
		internal readonly Infragistics.Controls.Charts.Implementation.AxisAnnotation _implementation;
	
		private AxisFormatLabelEventHandler _formatLabel;
	
		/// <summary>
		/// Initializes a new instance of AxisAnnotation.
		/// </summary>
		public AxisAnnotation()
			: this(new Infragistics.Controls.Charts.Implementation.AxisAnnotation())
		{
		}
	
		internal AxisAnnotation(Infragistics.Controls.Charts.Implementation.AxisAnnotation impl)
		{
			this._implementation = impl;
			// Links the engine object back to this wrapper so that conversions through
			// WidgetUtilities can map the engine object to it.
			this._implementation.ExternalObject = this;
			// Engine changes reach PropertyChanged only through this subscription. If the engine
			// object does not implement INotifyPropertyChanged, no engine-side change is relayed.
			if (this._implementation is INotifyPropertyChanged)
			{
				((INotifyPropertyChanged)this._implementation).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnImplementation_PropertyChangedImpl);
			}
		}
	
		/// <summary>
		/// Every public type here runs the same registration in its static constructor. Whichever
		/// type is touched first performs it before any instance exists.
		/// </summary>
		static AxisAnnotation()
		{
			DataChartExternalObjectRegistration.Init();
		}
	
		/// <summary>
		/// Gets or sets the brush that paints under the axis annotation.
		/// </summary>
		public Infragistics.Core.Graphics.Brush Background
		{
			get
			{
				// Brushes are converted in both directions on every get and set. The value read
				// back is the result of that conversion, not necessarily the object that was set.
				return Infragistics.Core.APIConverter.Convert(this.Implementation.Background);
			}
			set
			{
				this.Implementation.Background = Infragistics.Core.APIConverter.Convert(value);
			}
		}
	
		/// <summary>
		/// Gets or sets the bottom padding of the axis annotation.
		/// </summary>
		public double BackgroundPaddingBottom
		{
			get
			{
				return this.Implementation.BackgroundPaddingBottom;
			}
			set
			{
				this.Implementation.BackgroundPaddingBottom = value;
			}
		}
	
		/// <summary>
		/// Gets or sets the left padding of the axis annotation.
		/// </summary>
		public double BackgroundPaddingLeft
		{
			get
			{
				return this.Implementation.BackgroundPaddingLeft;
			}
			set
			{
				this.Implementation.BackgroundPaddingLeft = value;
			}
		}
	
		/// <summary>
		/// Gets or sets the right padding of the axis annotation.
		/// </summary>
		public double BackgroundPaddingRight
		{
			get
			{
				return this.Implementation.BackgroundPaddingRight;
			}
			set
			{
				this.Implementation.BackgroundPaddingRight = value;
			}
		}
	
		/// <summary>
		/// Gets or sets the top padding of the axis annotation.
		/// </summary>
		public double BackgroundPaddingTop
		{
			get
			{
				return this.Implementation.BackgroundPaddingTop;
			}
			set
			{
				this.Implementation.BackgroundPaddingTop = value;
			}
		}
	
		internal Infragistics.Controls.Charts.Implementation.AxisAnnotation Implementation
		{
			get
			{
				return this._implementation;
			}
		}
	
		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
	
		/// <summary>
		/// Gets or sets the outline of the axis annotation.
		/// </summary>
		public Infragistics.Core.Graphics.Brush Outline
		{
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.Outline);
			}
			set
			{
				this.Implementation.Outline = Infragistics.Core.APIConverter.Convert(value);
			}
		}
	
		/// <summary>
		/// Gets or sets the thickness of the outline of the axis annotation.
		/// </summary>
		public double StrokeThickness
		{
			get
			{
				return this.Implementation.StrokeThickness;
			}
			set
			{
				this.Implementation.StrokeThickness = value;
			}
		}
	
		/// <summary>
		/// Gets or sets the text of the axis annotation.
		/// </summary>
		public string Text
		{
			get
			{
				return this.Implementation.Text;
			}
			set
			{
				this.Implementation.Text = value;
			}
		}
	
		/// <summary>
		/// Gets or sets the color of the text in the axis annotation.
		/// </summary>
		public Infragistics.Core.Graphics.Brush TextColor
		{
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.TextColor);
			}
			set
			{
				this.Implementation.TextColor = Infragistics.Core.APIConverter.Convert(value);
			}
		}
	
		/// <summary>
		/// Gets or sets the value of where the Axis Annotation will lie. 
		/// </summary>
		public object Value
		{
			get
			{
				return this.Implementation.Value;
			}
			set
			{
				this.Implementation.Value = value;
			}
		}
	
		/// <summary>
		/// Unwraps the event data so subclasses only override the name-based overload.
		/// </summary>
		private void OnImplementation_PropertyChangedImpl(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			OnImplementation_PropertyChanged(e.PropertyName);
		}
	
		internal virtual void OnImplementation_PropertyChanged(string propertyName)
		{
			// A null or empty name means "everything changed". It is always relayed as the empty
			// string, never as null, and skips the name filter below.
			if (string.IsNullOrEmpty(propertyName))
			{
				OnPropertyChanged("");
				return;
			}
			// Only names of properties this wrapper exposes are relayed, and other engine
			// notifications are dropped. A new forwarded property needs its name added here, or
			// binders never hear of its changes.
			if (propertyName == "BackgroundPaddingRight" || propertyName == "BackgroundPaddingTop" || propertyName == "BackgroundPaddingLeft" || propertyName == "Text" || propertyName == "Outline" || propertyName == "StrokeThickness" || propertyName == "BackgroundPaddingBottom" || propertyName == "TextColor" || propertyName == "Value" || propertyName == "Background")
			{
				OnPropertyChanged(propertyName);
			}
		}
	
		/// <summary>
		/// Raises the PropertyChanged event.
		/// </summary>
		/// <param name="propertyName">The property changed.</param>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		/// <summary>
		/// Reset the cached Axis Annotation extent.
		/// </summary>
		public void ResetCachedExtent()
		{
			this.Implementation.ResetCachedExtent();
		}
	
		/// <summary>
		/// Resolves the Axis Annotation value to a string.
		/// </summary>
		public string ResolveLabelValue()
		{
			return this.Implementation.ResolveLabelValue();
		}
		private void OnFormatLabel(object sender, Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventArgs item)
		{
			// The engine's event data is turned into its public wrapper before handlers see it.
			// Because Label on the wrapper writes through to the engine object, a label set by a
			// handler is what the engine gets back.
			this.OnFormatLabel((AxisFormatLabelEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(item));
		}
		/// <summary>
		/// Occurs when when a label is formatted. 
		/// </summary>
		/// <param name="e">Information about the event.</param>
		protected virtual void OnFormatLabel(AxisFormatLabelEventArgs e)
		{
			// The delegate is copied to a local first, so a handler removed between the null test
			// and the call cannot leave a null delegate to invoke.
			var handler = this._formatLabel;
			if (handler != null)
				handler(this, e);
		}
		/// <summary>
		/// Occurs when when a label is formatted. 
		/// </summary>
		public event AxisFormatLabelEventHandler FormatLabel
		{
			add
			{
				// The engine event is subscribed only when the first public handler arrives.
				// Without the prev == null test, each added handler would attach another engine
				// handler, and every public handler would run once per attached copy.
				var prev = this._formatLabel;
				this._formatLabel += value;
				if (this._formatLabel != null && prev == null)
				{
					this.Implementation.FormatLabel += new Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventHandler(OnFormatLabel);
				}
				// The engine is told about every add and remove, including ones that did not
				// change its own subscription.
				this.Implementation.OnEventChanged("FormatLabel");
			}
			remove
			{
				var prev = this._formatLabel;
				this._formatLabel -= value;
				// Removing a handler that was never added leaves the list unchanged. Removing from
				// an empty list leaves it null with prev also null. In both cases the engine
				// subscription stays as it was.
				if (this._formatLabel == null && prev != null)
				{
					// A fresh delegate built from the same instance method compares equal to the
					// one that was added, so this removes the engine subscription made in add.
					this.Implementation.FormatLabel -= new Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventHandler(OnFormatLabel);
				}
				this.Implementation.OnEventChanged("FormatLabel");
			}
		}
	
		/// <summary>
		/// Raised when a property is updated on one of an element&apos;s properties.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
	}
	/// <summary>
	/// A collection of axis annotations.
	/// </summary>
	public class AxisAnnotationCollection : Infragistics.Collections.ObservableCollectionWrapper<AxisAnnotation>, Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.AxisAnnotationCollection _implementation;
	
		private System.EventHandler<System.EventArgs> _collectionResetting;
		/// <summary>
		/// Initializes a new instance of AxisAnnotationCollection.
		/// </summary>
		public AxisAnnotationCollection()
			: this(new Infragistics.Controls.Charts.Implementation.AxisAnnotationCollection())
		{
		}
	
		/// <summary>
		/// The adapter keeps this list and the engine list in step by converting each element both
		/// ways. An element that does not map to the expected type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		internal AxisAnnotationCollection(Infragistics.Controls.Charts.Implementation.AxisAnnotationCollection impl)
			: base(new Infragistics.Collections.AdapterNotifyCollection<AxisAnnotation, Infragistics.Controls.Charts.Implementation.AxisAnnotation>(impl, zz => (AxisAnnotation)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(zz), zz => (Infragistics.Controls.Charts.Implementation.AxisAnnotation)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(zz)))
		{
			// The base constructor runs before this line, so _implementation is still null for the
			// whole of base construction.
			this._implementation = impl;
			// The back-reference is set after the adapter is built, so it is absent while the
			// adapter is being constructed.
			this._implementation.ExternalObject = this;
		}
	
		static AxisAnnotationCollection()
		{
			DataChartExternalObjectRegistration.Init();
		}
	
		internal Infragistics.Controls.Charts.Implementation.AxisAnnotationCollection Implementation
		{
			get
			{
				return this._implementation;
			}
		}
	
		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
	
		private void OnCollectionResetting(object sender, System.EventArgs e)
		{
			OnCollectionResetting(e);
		}
		/// <summary>
		/// Raises the CollectionResetting event
		/// </summary>
		/// <param name="e">ine instance containing the event data.</param>
		protected virtual void OnCollectionResetting(System.EventArgs e)
		{
			var handler = this._collectionResetting;
			if (handler != null)
				handler(this, e);
		}
		/// <summary>
		/// Raised when the collection is resetting.
		/// </summary>
		public event System.EventHandler<System.EventArgs> CollectionResetting
		{
			add
			{
				var prev = this._collectionResetting;
				this._collectionResetting += value;
				if (this._collectionResetting != null && prev == null)
				{
					// Same once-only engine subscription as in AxisAnnotation.FormatLabel:
					// attached on the first handler and detached after the last.
					this.Implementation.CollectionResetting += new System.EventHandler<System.EventArgs>(OnCollectionResetting);
				}
				this.Implementation.OnEventChanged("CollectionResetting");
			}
			remove
			{
				var prev = this._collectionResetting;
				this._collectionResetting -= value;
				if (this._collectionResetting == null && prev != null)
				{
					this.Implementation.CollectionResetting -= new System.EventHandler<System.EventArgs>(OnCollectionResetting);
				}
				this.Implementation.OnEventChanged("CollectionResetting");
			}
		}
	}
	/// <summary>
	/// A collection of axes.
	/// </summary>
	public class AxisCollection : Infragistics.Collections.ObservableCollectionWrapper<Axis>, Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.AxisCollection _implementation;
	
		private System.EventHandler<System.EventArgs> _collectionResetting;
		/// <summary>
		/// Initializes a new instance of AxisCollection.
		/// </summary>
		public AxisCollection()
			: this(new Infragistics.Controls.Charts.Implementation.AxisCollection())
		{
		}
	
		/// <summary>
		/// Same two-way element adapter as AxisAnnotationCollection, mapping public Axis wrappers
		/// to engine axes.
		/// </summary>
		internal AxisCollection(Infragistics.Controls.Charts.Implementation.AxisCollection impl)
			: base(new Infragistics.Collections.AdapterNotifyCollection<Axis, Infragistics.Controls.Charts.Implementation.Axis>(impl, zz => (Axis)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(zz), zz => (Infragistics.Controls.Charts.Implementation.Axis)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(zz)))
		{
			// Assigned only after the base constructor has returned, so _implementation is null
			// during base construction.
			this._implementation = impl;
			this._implementation.ExternalObject = this;
		}
	
		static AxisCollection()
		{
			DataChartExternalObjectRegistration.Init();
		}
	
		internal Infragistics.Controls.Charts.Implementation.AxisCollection Implementation
		{
			get
			{
				return this._implementation;
			}
		}
	
		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
	
		private void OnCollectionResetting(object sender, System.EventArgs e)
		{
			OnCollectionResetting(e);
		}
		/// <summary>
		/// Raises the CollectionResetting event
		/// </summary>
		/// <param name="e">ine instance containing the event data.</param>
		protected virtual void OnCollectionResetting(System.EventArgs e)
		{
			var handler = this._collectionResetting;
			if (handler != null)
				handler(this, e);
		}
		/// <summary>
		/// Raised when the collection is resetting.
		/// </summary>
		public event System.EventHandler<System.EventArgs> CollectionResetting
		{
			add
			{
				var prev = this._collectionResetting;
				this._collectionResetting += value;
				if (this._collectionResetting != null && prev == null)
				{
					// Attached once, on the transition from no handlers to one, so each engine
					// reset raises this event once per public handler.
					this.Implementation.CollectionResetting += new System.EventHandler<System.EventArgs>(OnCollectionResetting);
				}
				this.Implementation.OnEventChanged("CollectionResetting");
			}
			remove
			{
				var prev = this._collectionResetting;
				this._collectionResetting -= value;
				if (this._collectionResetting == null && prev != null)
				{
					this.Implementation.CollectionResetting -= new System.EventHandler<System.EventArgs>(OnCollectionResetting);
				}
				this.Implementation.OnEventChanged("CollectionResetting");
			}
		}
	}
	/// <summary>
	/// Provides data to the AxisAnnotation FormatLabel event.
	/// </summary>
	public class AxisFormatLabelEventArgs : Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventArgs _implementation;
	
		/// <summary>
		/// Initializes a new instance of AxisFormatLabelEventArgs.
		/// </summary>
		public AxisFormatLabelEventArgs()
			: this(new Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventArgs())
		{
		}
	
		/// <summary>
		/// Event data is only a view over the engine object. Reads and writes go straight through
		/// to it, and nothing is cached here.
		/// </summary>
		internal AxisFormatLabelEventArgs(Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventArgs impl)
		{
			this._implementation = impl;
			this._implementation.ExternalObject = this;
		}
	
		static AxisFormatLabelEventArgs()
		{
			DataChartExternalObjectRegistration.Init();
		}
	
		internal Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}
	
		/// <summary>
		/// Gets the item to format.
		/// </summary>
		public object Item
		{
			get
			{
				return this.Implementation.Item;
			}
		}
	
		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
	
		/// <summary>
		/// Gets or sets the label of Item.
		/// </summary>
		public string Label
		{
			get
			{
				return this.Implementation.Label;
			}
			set
			{
				// Writes go to the engine object, which is how a FormatLabel handler's chosen text
				// reaches the engine.
				this.Implementation.Label = value;
			}
		}
	}
	/// <summary>
	/// Provides data for the axis range changed event.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class AxisRangeChangedEventArgs : System.EventArgs, Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.AxisRangeChangedEventArgs _implementation;
	
		/// <summary>
		/// Initializes a new instance of AxisRangeChangedEventArgs.
		/// </summary>
		public AxisRangeChangedEventArgs()
			: this(new Infragistics.Controls.Charts.Implementation.AxisRangeChangedEventArgs())
		{
		}
	
		/// <summary>
		/// Initializes a new instance of AxisRangeChangedEventArgs.
		/// </summary>
		/// <param name="oldMinimumValue">The previous minimum range value, for this axis.</param>
		/// <param name="minimumValue">The current minimum range value.</param>
		/// <param name="oldMaximumValue">The previous maximum range value, for this axis.</param>
		/// <param name="maximumValue">The current maximum range value.</param>
		public AxisRangeChangedEventArgs(double oldMinimumValue, double minimumValue, double oldMaximumValue, double maximumValue)
			: this(new Infragistics.Controls.Charts.Implementation.AxisRangeChangedEventArgs(oldMinimumValue, minimumValue, oldMaximumValue, maximumValue))
		{
		}
	
		/// <summary>
		/// The four range values are never stored here. Each getter reads the engine object every
		/// time.
		/// </summary>
		internal AxisRangeChangedEventArgs(Infragistics.Controls.Charts.Implementation.AxisRangeChangedEventArgs impl)
		{
			this._implementation = impl;
			this._implementation.ExternalObject = this;
		}
	
		static AxisRangeChangedEventArgs()
		{
			DataChartExternalObjectRegistration.Init();
		}
	
		internal Infragistics.Controls.Charts.Implementation.AxisRangeChangedEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}
	
		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
	
		/// <summary>
		/// Gets the maximum range value.
		/// </summary>
		public double MaximumValue
		{
			get
			{
				return this.Implementation.MaximumValue;
			}
		}
	
		/// <summary>
		/// Gets the minimum range value.
		/// </summary>
		public double MinimumValue
		{
			get
			{
				return this.Implementation.MinimumValue;
			}
		}
	
		/// <summary>
		/// Gets the old maximum value of the range.
		/// </summary>
		public double OldMaximumValue
		{
			get
			{
				return this.Implementation.OldMaximumValue;
			}
		}
	
		/// <summary>
		/// Gets the old minimum value of the range.
		/// </summary>
		public double OldMinimumValue
		{
			get
			{
				return this.Implementation.OldMinimumValue;
			}
		}
	}
	/// <summary>
	/// Represents a visual element related to the bar.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class BarFragment : ColumnFragment
	{
		internal BarFragment()
			: this(new Infragistics.Controls.Charts.Implementation.BarFragment())
		{
		}
	
		internal BarFragment(Infragistics.Controls.Charts.Implementation.BarFragment impl)
			: base(impl)
		{
		}
	
		/// <summary>
		/// Returns the base _implementation field typed as the bar engine object. The cast holds
		/// because the only constructors take a BarFragment engine object.
		/// </summary>
		internal Infragistics.Controls.Charts.Implementation.BarFragment Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.BarFragment)this._implementation;
			}
		}
	
		/// <summary>
		/// Gets the x axis instance of the fragment.
		/// </summary>
		public NumericXAxis XAxis
		{
			get
			{
				// The engine axis is mapped to its public wrapper. If that wrapper is not a
				// NumericXAxis, the cast throws InvalidCastException.
				return (NumericXAxis)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.XAxis);
			}
		}
	
		/// <summary>
		/// Gets the y axis instance of the fragment.
		/// </summary>
		public CategoryYAxis YAxis
		{
			get
			{
				// If the wrapper of the engine axis is not a CategoryYAxis, the cast throws
				// InvalidCastException.
				return (CategoryYAxis)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.YAxis);
			}
		}
	
		/// <summary>
		/// The base filter runs first and relays the inherited names. This override adds only the
		/// names declared on this type, so base notifications come before these for the same engine
		/// change.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			if (propertyName == "XAxis" || propertyName == "YAxis")
			{
				OnPropertyChanged(propertyName);
			}
		}
	}
	/// <summary>
	/// Represents a series where X represents value, and Y represents distinct categories.
	/// </summary>
	public sealed class BarSeries : VerticalAnchoredCategorySeries
	{
		/// <summary>
		/// Initializes a new instance of BarSeries.
		/// </summary>
		public BarSeries()
			: this(new Infragistics.Controls.Charts.Implementation.BarSeries())
		{
		}
	
		internal BarSeries(Infragistics.Controls.Charts.Implementation.BarSeries impl)
			: base(impl)
		{
		}
	
		internal Infragistics.Controls.Charts.Implementation.BarSeries Implementation
		{
			get
			{
				// The cast matches what the constructor passed to base, which is always a
				// BarSeries engine object.
				return (Infragistics.Controls.Charts.Implementation.BarSeries)this._implementation;
			}
		}
	
		/// <summary>
		/// Gets or sets the radiusX.
		/// </summary>
		public double RadiusX
		{
			get
			{
				return this.Implementation.RadiusX;
			}
			set
			{
				this.Implementation.RadiusX = value;
			}
		}
	
		/// <summary>
		/// Gets or sets the radiusY.
		/// </summary>
		public double RadiusY
		{
			get
			{
				return this.Implementation.RadiusY;
			}
			set
			{
				this.Implementation.RadiusY = value;
			}
		}
	
		/// <summary>
		/// Base relays inherited properties first. Only RadiusX and RadiusY are added here, and any
		/// other new property needs its name in this list.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			if (propertyName == "RadiusX" || propertyName == "RadiusY")
			{
				OnPropertyChanged(propertyName);
			}
		}
	}
	/// <summary>
	/// Serves as a framework for calculations based on a price series used in technical analysis of financial instruments.
	/// </summary>
	public class BollingerBandsOverlay : FinancialOverlay
	{
		/// <summary>
		/// Initializes a new instance of BollingerBandsOverlay.
		/// </summary>
		public BollingerBandsOverlay()
			: this(new Infragistics.Controls.Charts.Implementation.BollingerBandsOverlay())
		{
		}
	
		internal BollingerBandsOverlay(Infragistics.Controls.Charts.Implementation.BollingerBandsOverlay impl)
			: base(impl)
		{
		}
	
		internal Infragistics.Controls.Charts.Implementation.BollingerBandsOverlay Implementation
		{
			get
			{
				// The cast holds because the only constructor passes a BollingerBandsOverlay
				// engine object to base.
				return (Infragistics.Controls.Charts.Implementation.BollingerBandsOverlay)this._implementation;
			}
		}
	
		/// <summary>
		/// Gets or sets the multiplier of standard deviation to add and subtract from middle line.
		/// </summary>
		public double Multiplier
		{
			get
			{
				return this.Implementation.Multiplier;
			}
			set
			{
				this.Implementation.Multiplier = value;
			}
		}
	
		/// <summary>
		/// Gets or sets the period to use for this indicator.
		/// </summary>
		public int Period
		{
			get
			{
				return this.Implementation.Period;
			}
			set
			{
				this.Implementation.Period = value;
			}
		}
	
		/// <summary>
		/// Only Multiplier and Period are added to the names the base overlay already relays.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			if (propertyName == "Multiplier" || propertyName == "Period")
			{
				OnPropertyChanged(propertyName);
			}
		}
	}
	/// <summary>
	/// Represents a ratio that measures the width of Bollinger Bands in proportion to the middle line.
	/// </summary>
	public class BollingerBandWidthIndicator : StrategyBasedIndicator
	{
		/// <summary>
		/// Initializes a new instance of BollingerBandWidthIndicator.
		/// </summary>
		public BollingerBandWidthIndicator()
			: this(new Infragistics.Controls.Charts.Implementation.BollingerBandWidthIndicator())
		{
		}
	
		internal BollingerBandWidthIndicator(Infragistics.Controls.Charts.Implementation.BollingerBandWidthIndicator impl)
			: base(impl)
		{
		}
	
		internal Infragistics.Controls.Charts.Implementation.BollingerBandWidthIndicator Implementation
		{
			get
			{
				// The cast holds because the only constructor passes a BollingerBandWidthIndicator
				// engine object to base.
				return (Infragistics.Controls.Charts.Implementation.BollingerBandWidthIndicator)this._implementation;
			}
		}
	
		/// <summary>
		/// Gets or sets the multiplier of standard deviation to add and subtract from middle line.
		/// </summary>
		public double Multiplier
		{
			get
			{
				return this.Implementation.Multiplier;
			}
			set
			{
				this.Implementation.Multiplier = value;
			}
		}
	
		/// <summary>
		/// Gets or sets the period to use for this indicator.
		/// </summary>
		public int Period
		{
			get
			{
				return this.Implementation.Period;
			}
			set
			{
				this.Implementation.Period = value;
			}
		}
	
		/// <summary>
		/// Only Multiplier and Period are added to the names the base indicator relays.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			if (propertyName == "Multiplier" || propertyName == "Period")
			{
				OnPropertyChanged(propertyName);
			}
		}
	}
	/// <summary>
	/// Maps a data property onto a collection of a data-driven brushes.
	/// </summary>
	public class BrushScale : Infragistics.Portable.Runtime.IWidgetExternalObject, System.ComponentModel.INotifyPropertyChanged
	{
		internal readonly Infragistics.Controls.Charts.Implementation.BrushScale _implementation;
	
		private PropertyUpdatedEventHandler _propertyUpdated;
	
		/// <summary>
		/// Initializes a new instance of BrushScale.
		/// </summary>
		public BrushScale()
			: this(new Infragistics.Controls.Charts.Implementation.BrushScale())
		{
		}
	
		internal BrushScale(Infragistics.Controls.Charts.Implementation.BrushScale impl)
		{
			this._implementation = impl;
			this._implementation.ExternalObject = this;
			// Without this subscription, changes made on the engine side, such as replacing
			// Brushes, never raise PropertyChanged here.
			if (this._implementation is INotifyPropertyChanged)
			{
				((INotifyPropertyChanged)this._implementation).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnImplementation_PropertyChangedImpl);
			}
		}
	
		static BrushScale()
		{
			DataChartExternalObjectRegistration.Init();
		}
	
		/// <summary>
		/// Gets or sets the brushes to use for the brush scale.
		/// </summary>
		public BrushCollection Brushes
		{
			get
			{
				// The engine's brush collection is mapped to its public wrapper on each read. If
				// that wrapper is not a BrushCollection, the cast throws InvalidCastException.
				return (BrushCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Brushes);
			}
			set
			{
				// The public collection is mapped back to the engine collection before it is
				// stored, so the engine never holds the wrapper itself.
				this.Implementation.Brushes = (Infragistics.Portable.BrushCollection)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
			}
		}
	
		internal Infragistics.Controls.Charts.Implementation.BrushScale Implementation
		{
			get
			{
				return this._implementation;
			}
		}
	
		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
	
		/// <summary>
		/// Gets a brush based on the specified index
		/// </summary>
		/// <param name="index">The index to get the brush for.</param>
		/// <returns>
		/// Returns the brush for the uspecified index.
		/// </returns>
		public Infragistics.Core.Graphics.Brush GetBrush(int index)
		{
			// The engine's brush for this index is converted to the public brush type on every
			// call.
			return Infragistics.Core.APIConverter.Convert(this.Implementation.GetBrush(index));
		}
	
		private void OnImplementation_PropertyChangedImpl(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			OnImplementation_PropertyChanged(e.PropertyName);
		}
	
		/// <summary>
		/// Same relay rule as AxisAnnotation: an empty or null name is relayed as "", and of the
		/// named properties only Brushes is relayed.
		/// </summary>
		internal virtual void OnImplementation_PropertyChanged(string propertyName)
		{
			if (string.IsNullOrEmpty(propertyName))
			{
				OnPropertyChanged("");
				return;
			}
			if (propertyName == "Brushes")
			{
				OnPropertyChanged(propertyName);
			}
		}
	
		/// <summary>
		/// Raises the PropertyChanged event.
		/// </summary>
		/// <param name="propertyName">The property changed.</param>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
	
		/// <summary>
		/// Raised when a property is updated on one of an element&apos;s properties.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		private void OnPropertyUpdated(object sender, Infragistics.Controls.Charts.Implementation.PropertyUpdatedEventArgs e)
		{
			// The engine's event data is wrapped before handlers see it, so subscribers get the
			// public PropertyUpdatedEventArgs.
			this.OnPropertyUpdated((PropertyUpdatedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
		}
		/// <summary>
		/// Called when the subscribed brushes update a property. 
		/// </summary>
		/// <param name="e">Information about the event.</param>
		protected virtual void OnPropertyUpdated(PropertyUpdatedEventArgs e)
		{
			var handler = this._propertyUpdated;
			if (handler != null)
				handler(this, e);
		}
		/// <summary>
		/// Called when the subscribed brushes update a property. 
		/// </summary>
		public event PropertyUpdatedEventHandler PropertyUpdated
		{
			add
			{
				var prev = this._propertyUpdated;
				this._propertyUpdated += value;
				// The engine PropertyUpdated event is subscribed once, on the first public
				// handler, and unsubscribed after the last is removed.
				if (this._propertyUpdated != null && prev == null)
				{
					this.Implementation.PropertyUpdated += new Infragistics.Controls.Charts.Implementation.PropertyUpdatedEventHandler(OnPropertyUpdated);
				}
				this.Implementation.OnEventChanged("PropertyUpdated");
			}
			remove
			{
				var prev = this._propertyUpdated;
				this._propertyUpdated -= value;
				if (this._propertyUpdated == null && prev != null)
				{
					// A freshly built delegate for OnPropertyUpdated is equal to the one added, so
					// this detaches the original subscription.
					this.Implementation.PropertyUpdated -= new Infragistics.Controls.Charts.Implementation.PropertyUpdatedEventHandler(OnPropertyUpdated);
				}
				this.Implementation.OnEventChanged("PropertyUpdated");
			}
		}
	}
	/// <summary>
	/// Represents a series where each data member contains a value for X and Y. It also may have a radius and a size.
	/// </summary>
	public class BubbleSeries : ScatterBase
	{
		/// <summary>
		/// Initializes a new instance of BubbleSeries.
		/// </summary>
		public BubbleSeries()
			: this(new Infragistics.Controls.Charts.Implementation.BubbleSeries())
		{
		}
	
		internal BubbleSeries(Infragistics.Controls.Charts.Implementation.BubbleSeries impl)
			: base(impl)
		{
		}
	
		/// <summary>
		/// Gets or sets the member path for getting the fill data in the data source.
		/// </summary>
		public string FillMemberPath
		{
			get
			{
				return this.Implementation.FillMemberPath;
			}
			set
			{
				this.Implementation.FillMemberPath = value;
			}
		}
	
		/// <summary>
		/// Gets or sets the scale for the FillMemberPath.
		/// </summary>
		public BrushScale FillScale
		{
			get
			{
				// The engine scale is mapped to its public wrapper on each read. If that wrapper
				// is not a BrushScale, the cast throws InvalidCastException.
				return (BrushScale)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.FillScale);
			}
			set
			{
				// The public BrushScale is mapped back to its engine object before it is stored on
				// the engine series.
				this.Implementation.FillScale = (Infragistics.Controls.Charts.Implementation.BrushScale)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
			}
		}
	
		internal Infragistics.Controls.Charts.Implementation.BubbleSeries Implementation
		{
			get
			{
				// The cast holds because the only constructor passes a BubbleSeries engine object
				// to base.
				return (Infragistics.Controls.Charts.Implementation.BubbleSeries)this._implementation;
			}
		}
	
		/// <summary>
		/// Gets or sets the member path for getting the labels in the data source.
		/// </summary>
		public string LabelMemberPath
		{
			get
			{
				return this.Implementation.LabelMemberPath;
			}
			set
			{
				this.Implementation.LabelMemberPath = value;
			}
		}
	
		/// <summary>
		/// Gets or sets the member path for getting the Radius data in the data source.
		/// </summary>
		public string RadiusMemberPath
		{
			get
			{
				return this.Implementation.RadiusMemberPath;
			}
			set
			{
				this.Implementation.RadiusMemberPath = value;
			}
		}
	
		/// <summary>
		/// Gets or sets the scale for the RadiusMemberPath.
		/// </summary>
		public SizeScale RadiusScale
		{
			get
			{
				return (SizeScale)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.RadiusScale);
			}
			set
			{
				// The public SizeScale is mapped to the engine scale before it is stored.
				this.Implementation.RadiusScale = (Infragistics.Controls.Charts.Implementation.SizeScale)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
			}
		}
	
		/// <summary>
		/// Base relays the inherited scatter properties first, then this override adds the five
		/// bubble-specific names.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			if (propertyName == "FillMemberPath" || propertyName == "FillScale" || propertyName == "LabelMemberPath" || propertyName == "RadiusMemberPath" || propertyName == "RadiusScale")
			{
				OnPropertyChanged(propertyName);
			}
		}
	}
}
