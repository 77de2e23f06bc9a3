/*
 * Keeps a Xamarin.Forms radial gauge element and a native RadialGaugeView in step, and acts as the
 * element's implementation object. Attaching an element through XamarinFormElement or SetSource
 * runs OnElementChanged, which tears down the old links and binds the three collection mediators
 * for range brushes, range outlines and ranges. It then replays each element property that has a
 * value onto the native view, subscribes to change events on both sides and pulls the native
 * output values back. Afterwards element changes flow to the native view by property name, while
 * five native properties flow back through SetValueFromRenderer. The shared
 * _currentInternalPropertyChanged guard, fed by the two name-mapping tables, stops a change from
 * bouncing back to the side it came from.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;
using Infragistics.Collections;
using Infragistics.Controls.Gauges;
using Infragistics.Core;
using Infragistics.Core.Graphics;
using Infragistics.XamarinForms.Controls;
using Xamarin.Forms;
using Platform = Infragistics.XamarinForms.Controls.PlatformAPIConverter;

namespace Infragistics.XamarinForms.Controls.Gauges
{
	/// <summary>
	/// The mediator is generic over the concrete element and native view types, so each closed
	/// generic type gets its own static tables and its own run of the static constructor.
	/// </summary>
	internal class XamRadialGaugeMediator<TElement, TNative> : IMediator, IDisposable, IXFMediator, 
        IXamRadialGaugeImplementation where TElement : XamRadialGauge where TNative : Infragistics.Controls.Gauges.RadialGaugeView
	{
		/// <summary>
		/// Syncs the element's RangeBrushes list with the native RangeBrushes; null while no
		/// element is attached, or when either list was null at binding time.
		/// </summary>
		private CollectionMediator<XamarinForms.Brush, Core.Graphics.Brush> _rangeBrushesMediator;
		/// <summary>
		/// Counterpart of _rangeBrushesMediator for the RangeOutlines lists.
		/// </summary>
		private CollectionMediator<XamarinForms.Brush, Core.Graphics.Brush> _rangeOutlinesMediator;
		/// <summary>
		/// Syncs the element's Ranges with the native Ranges and also maintains each element
		/// range's Parent link to the gauge.
		/// </summary>
		private CollectionMediator<RadialGaugeRange, Infragistics.Controls.Gauges.RadialGaugeRange, RadialGaugeRange> _rangesMediator;
		/// <summary>
		/// The native view is fixed at construction; only the Xamarin.Forms side can be swapped.
		/// </summary>
		internal readonly TNative NativeElement;

		/// <summary>
		/// Holds the element being replaced only while the XamarinFormElement setter runs
		/// OnElementChanged, so the ranges detach callback can still recognise ranges parented to
		/// it.
		/// </summary>
		internal TElement _previousXfElement;
		private TElement _xamarinFormElement;

		/// <summary>
		/// Maps the separate font properties on each side to one shared key, "Font". While a change
		/// to FontFamily, FontSize or FontAttributes is pushed from the element, any native
		/// FontFamily, FontSize or FontStyle notification maps to the same key and is suppressed,
		/// and the reverse holds too.
		/// </summary>
		static XamRadialGaugeMediator()
		{
			NativeToInternalTable = new ConcurrentDictionary<string, string>();
			XfToInternalTable = new ConcurrentDictionary<string, string>();

			NativeToInternalTable.Add("FontFamily", "Font");
			XfToInternalTable.Add("FontFamily", "Font");
			NativeToInternalTable.Add("FontSize", "Font");
			XfToInternalTable.Add("FontSize", "Font");
			NativeToInternalTable.Add("FontStyle", "Font");
			XfToInternalTable.Add("FontAttributes", "Font");

			// Runs the external-object registration as part of the one-time type setup, before any
			// instance of this closed type exists.
			GaugeXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Translate property names raised by the native view, and by the element, into the key
		/// compared against _currentInternalPropertyChanged; names absent from a table are used
		/// unchanged.
		/// </summary>
		internal static readonly IDictionary<string, string> NativeToInternalTable;
		internal static readonly IDictionary<string, string> XfToInternalTable;

		/// <summary>
		/// Key of the property currently being propagated in either direction. The initial sentinel
		/// matches no real property name, so nothing is suppressed until a push is in progress.
		/// </summary>
		private string _currentInternalPropertyChanged = "{_Nothing_}";

		internal XamRadialGaugeMediator(TNative native)
		{
			NativeElement = native;
		}

		/// <summary>
		/// Direction flag handed to the brushes collection mediator. The shown code never changes
		/// it or its two siblings, so all three collection mediators are built with true.
		/// </summary>
		private bool IsTwoWayRangeBrushesMediator = true;

		private bool IsTwoWayRangeOutlinesMediator = true;

		private bool IsTwoWayRangesMediator = true;

		#region IDisposable Implementation
		/// <summary>
		/// Detaches the current element by running OnElementChanged with a null new element, which
		/// disposes the collection mediators and unhooks both change handlers. The
		/// _xamarinFormElement field stays set, so the ranges detach callback, which falls back to
		/// XamarinFormElement, still matches ranges parented to it.
		/// </summary>
		void IDisposable.Dispose()
		{
			if (_xamarinFormElement != null)
				this.OnElementChanged(_xamarinFormElement, null);
		}
		#endregion IDisposable Implementation

		#region IMediator Implementation

		object IMediator.Source => _xamarinFormElement;
		object IMediator.Target => this.NativeElement;

		#endregion IMediator Implementation

		internal TElement XamarinFormElement
		{
			get
			{
				return _xamarinFormElement;
			}
			set
			{
				// Reference comparison: assigning the same element again does nothing, so
				// OnElementChanged never runs with identical old and new elements.
				if (value != _xamarinFormElement)
				{
					var oldValue = _xamarinFormElement;
					// The field is updated before OnElementChanged runs, so inside it
					// XamarinFormElement already returns the new element; the ranges attach
					// callback therefore parents ranges to the new gauge.
					_xamarinFormElement = value;
					try
					{
						_previousXfElement = oldValue;
						OnElementChanged(oldValue, value);
					}
					finally
					{
						// Cleared in finally, so an exception in OnElementChanged cannot leave a
						// stale element behind for later detach callbacks.
						_previousXfElement = null;
					}
				}
			}
		}

		#region CreateMediator (Overridable) Methods

		/// <summary>
		/// Returns null when either list is null, so the field stays null and UpdateFromSource is
		/// skipped for it in OnElementChanged.
		/// </summary>
		private CollectionMediator<XamarinForms.Brush, Core.Graphics.Brush> CreateRangeBrushesMediator(IList<XamarinForms.Brush> source, IList<Core.Graphics.Brush> target)
		{
			if (source == null || target == null)
				return null;

			return new CollectionMediator<XamarinForms.Brush, Core.Graphics.Brush>(
				source, 
				target, 
				IsTwoWayRangeBrushesMediator, 
				p =>
				{
					// Element brush to internal brush, then to the core graphics brush stored in
					// the native list.
					return Core.APIConverter.Convert(p.ConvertInternal());
				}, n =>
				{
					// Reverse conversion, from the native list's brush type back to a
					// Xamarin.Forms brush.
					return n.Convert().ConvertInternal();
				});
		}
		
		/// <summary>
		/// Same as CreateRangeBrushesMediator, applied to the outline lists with their own
		/// direction flag.
		/// </summary>
		private CollectionMediator<XamarinForms.Brush, Core.Graphics.Brush> CreateRangeOutlinesMediator(IList<XamarinForms.Brush> source, IList<Core.Graphics.Brush> target)
		{
			if (source == null || target == null)
				return null;

			return new CollectionMediator<XamarinForms.Brush, Core.Graphics.Brush>(
				source, 
				target, 
				IsTwoWayRangeOutlinesMediator, 
				p =>
				{
					return Core.APIConverter.Convert(p.ConvertInternal());
				}, n =>
				{
					return n.Convert().ConvertInternal();
				});
		}
		
		/// <summary>
		/// Besides converting items in both directions, this mediator takes an attach callback and
		/// a detach callback. Together they keep each element range's Parent pointing at the gauge
		/// that owns it.
		/// </summary>
		private CollectionMediator<RadialGaugeRange, Infragistics.Controls.Gauges.RadialGaugeRange, RadialGaugeRange> CreateRangesMediator(IList<RadialGaugeRange> source, IList<Infragistics.Controls.Gauges.RadialGaugeRange> target)
		{
			if (source == null || target == null)
				return null;

			return new CollectionMediator<RadialGaugeRange, Infragistics.Controls.Gauges.RadialGaugeRange, RadialGaugeRange>(
				source, 
				target, 
				IsTwoWayRangesMediator, 
				(xf, native) =>
				{
					// Ranges that are Xamarin.Forms elements are parented to the current gauge so
					// they join its element tree; the item itself is returned unchanged.
					var element = xf as Element;
					if (element != null)
						element.Parent = XamarinFormElement;
					return xf;
				}, native =>
				{
					// The removed item is unparented only if its Parent is the gauge being
					// mediated; a range that has meanwhile been parented elsewhere keeps its
					// Parent.
					if (native != null)
					{
						var nativeParent = native.Parent as Element;
						// Example: while the setter swaps gauge A for B, a detached range whose
						// Parent is A gets a null Parent, even though XamarinFormElement already
						// returns B. Outside a swap, as in Dispose, _previousXfElement is null and
						// the current element is used.
						var outerXfElement = _previousXfElement ?? XamarinFormElement;
						if (nativeParent == outerXfElement)
							native.Parent = null;
					}
				}, p =>
				{
					// Element range to native range through its native-object conversion; the cast
					// expects that conversion to yield the native range type.
					return (Infragistics.Controls.Gauges.RadialGaugeRange)p.FromXfToNativeObject();
				}, n =>
				{
					// Native range back to its Xamarin.Forms wrapper, fetched or created by the
					// external-object factory with a null second argument.
					return (RadialGaugeRange)ExternalObjectFactory.GetOrCreateXf(n, null);
				});
		}

		#endregion CreateMediator (Overridable) Methods

		#region IXamRadialGaugeImplementation

		/// <summary>
		/// The IXamRadialGaugeImplementation members delegate to the native view; only the
		/// point-based ones convert units.
		/// </summary>
		string IXamRadialGaugeImplementation.ExportSerializedVisualData()
		{
			return NativeElement.ExportSerializedVisualData();
		}

		Portable.Gauges.VisualData.GaugeVisualData IXamRadialGaugeImplementation.ExportVisualData()
		{
			return NativeElement.ExportVisualData();
		}

		void IXamRadialGaugeImplementation.Flush()
		{
			NativeElement.Flush();
		}

		/// <summary>
		/// The native point is converted to the Xamarin.Forms point type and then out of pixel
		/// units, so callers get a point in element units.
		/// </summary>
		Xamarin.Forms.Point IXamRadialGaugeImplementation.GetPointForValue(double value, double extent)
		{
			return NativeElement.GetPointForValue(value, extent).Convert().ConvertInternal().FromPixelUnits();
		}

		double IXamRadialGaugeImplementation.GetValueForPoint(Xamarin.Forms.Point point)
		{
			// Converted to pixel units, as in NeedleContainsPoint.
			return this.NativeElement.GetValueForPoint(point.ConvertInternal().Convert().ToPixelUnits());
		}
		bool IXamRadialGaugeImplementation.NeedleContainsPoint(Xamarin.Forms.Point point)
		{
			return this.NativeElement.NeedleContainsPoint(point.ConvertInternal().Convert().ToPixelUnits());
		}

		/// <summary>
		/// isFinger is passed unchanged to the native hit test; the point is converted exactly as
		/// in the overload above.
		/// </summary>
		bool IXamRadialGaugeImplementation.NeedleContainsPoint(Xamarin.Forms.Point point, bool isFinger)
		{
			return this.NativeElement.NeedleContainsPoint(point.ConvertInternal().Convert().ToPixelUnits(), isFinger);
		}

		/// <summary>
		/// Mapping between values and the scale is done entirely by the native view; no units are
		/// converted here or in UnscaleValue.
		/// </summary>
		double IXamRadialGaugeImplementation.ScaleValue(double value)
		{
			return this.NativeElement.ScaleValue(value);
		}

		double IXamRadialGaugeImplementation.UnscaleValue(double angle)
		{
			return this.NativeElement.UnscaleValue(angle);
		}
		#endregion IXamRadialGaugeImplementation

		/// <summary>
		/// Order matters here. The old collection mediators are disposed first, so they stop
		/// syncing the departing element's lists. Stored element properties are replayed before the
		/// element's PropertyChanged is subscribed, so the replay runs only through the direct
		/// calls. Native values are pulled last, once both handlers are in place.
		/// </summary>
		protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
		{
			if (_rangeBrushesMediator != null)
			{
				_rangeBrushesMediator.Dispose();
				_rangeBrushesMediator = null;
			}

			if (_rangeOutlinesMediator != null)
			{
				_rangeOutlinesMediator.Dispose();
				_rangeOutlinesMediator = null;
			}

			if (_rangesMediator != null)
			{
				_rangesMediator.Dispose();
				_rangesMediator = null;
			}

			// The old element's ConcreteObject is cleared only if it still points at this native
			// view, so an element that has already been given another native view keeps it.
			if (oldElement != null && oldElement.ConcreteObject == this.NativeElement)
				oldElement.ConcreteObject = null;
			if (newElement != null)
				newElement.ConcreteObject = this.NativeElement;

			// The native view's implementation points back at the new element, or at null on
			// detach.
			NativeElement.Implementation.XfExternalObject = newElement;
			// The old element drops this mediator as its implementation before the new element
			// takes it.
			if (oldElement != null)
				oldElement.InitializeImplementation(null);
			if (newElement != null)
				newElement.InitializeImplementation(this);

			// Each factory returns null if either list is null, and that mediator is then skipped
			// below.
			if (newElement != null)
			{
				_rangeBrushesMediator = CreateRangeBrushesMediator(newElement.RangeBrushes, 
					NativeElement.RangeBrushes);
				_rangeOutlinesMediator = CreateRangeOutlinesMediator(newElement.RangeOutlines, 
					NativeElement.RangeOutlines);
				_rangesMediator = CreateRangesMediator(newElement.Ranges, 
					NativeElement.Ranges);
			}

			// Brings each new mediator up to date from its source, the element list passed first
			// to its constructor, before any scalar properties are replayed.
			if (newElement != null)
			{
				ICollectionMediator m = _rangeBrushesMediator;
				ICollectionMediator m1 = _rangeOutlinesMediator;
				ICollectionMediator m2 = _rangesMediator;
				if (m != null)
					m.UpdateFromSource();
				if (m1 != null)
					m1.UpdateFromSource();
				if (m2 != null)
					m2.UpdateFromSource();
			}

			// Unhooking depends only on oldElement being non-null. Handlers are added again below
			// only when a new element arrives, so a detach leaves neither handler subscribed.
			if (oldElement != null)
			{
				((System.ComponentModel.INotifyPropertyChanged)oldElement).PropertyChanged -= OnElementPropertyChanged;
			}
			if (oldElement != null && NativeElement != null)
			{
				((System.ComponentModel.INotifyPropertyChanged)NativeElement).PropertyChanged -= OnNativePropertyChanged;
			}
			if (newElement != null)
			{
				// Only properties that have values are replayed, each through the same name switch
				// used for change events; copying into a list gives the loop a fixed snapshot.
				foreach (var propertyName in new List<string>(newElement.GetPropertiesWithValues()))
				{
					this.OnElementPropertyChanged(propertyName);
				}
			}
			if (newElement != null)
			{
				((System.ComponentModel.INotifyPropertyChanged)newElement).PropertyChanged += OnElementPropertyChanged;
			}
			// Subscribed once per attached element and matched by the unsubscribe above when that
			// element is later replaced or detached.
			if (newElement != null && NativeElement != null)
			{
				((System.ComponentModel.INotifyPropertyChanged)this.NativeElement).PropertyChanged += OnNativePropertyChanged;
			}
			if (newElement != null)
			{
				// An empty name makes the string overload copy all five native output values onto
				// the element at once.
				this.OnNativePropertyChanged(/* ALL PROPERTIES */"");
			}
		}

		/// <summary>
		/// Translates the name, skips it if it matches the key already being propagated, and
		/// otherwise marks it as in progress for the length of the push. Example: setting the
		/// element's Value to 5 marks "Value"; if the native view raises "Value" during that push,
		/// OnNativePropertyChanged sees the same key and returns, so 5 is not written back.
		/// </summary>
		private void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Events that arrive while no element is attached are ignored.
			if (this.XamarinFormElement == null)
				return;

			var propertyName = e.PropertyName ?? "";

			// TryGetValue writes null into propertyName on a miss, so the original name is put
			// back. Example: "FontSize" becomes "Font", while "Value" is not in the table and
			// stays "Value".
			if (XfToInternalTable.Count > 0 &&
				!XfToInternalTable.TryGetValue(propertyName, out propertyName))
			{
				propertyName = e.PropertyName;
			}

			if (propertyName == _currentInternalPropertyChanged)
				return;

			var old = _currentInternalPropertyChanged;
			_currentInternalPropertyChanged = propertyName;
			try
			{
				this.OnElementPropertyChanged(e.PropertyName);
			}
			finally
			{
				// Restoring in finally puts back the earlier key even when the push throws, so
				// nested pushes of different properties unwind in order.
				_currentInternalPropertyChanged = old;
			}
		}

		/// <summary>
		/// Each case copies one element property onto the native view; unknown names, including
		/// null, match no case and have no effect. Brushes go through ConvertInternal and then
		/// Convert. Enums are cast directly, which relies on the element and native enums sharing
		/// numeric values.
		/// </summary>
		internal virtual void OnElementPropertyChanged(string propertyName)
		{
            switch (propertyName)
            {
	            case "BackingBrush":
                    this.NativeElement.BackingBrush = XamarinFormElement.BackingBrush.ConvertInternal().Convert();
                    break;
	            case "BackingCornerRadius":
                    this.NativeElement.BackingCornerRadius = XamarinFormElement.BackingCornerRadius;
                    break;
	            case "BackingInnerExtent":
                    this.NativeElement.BackingInnerExtent = XamarinFormElement.BackingInnerExtent;
                    break;
	            case "BackingOuterExtent":
                    this.NativeElement.BackingOuterExtent = XamarinFormElement.BackingOuterExtent;
                    break;
	            case "BackingOutline":
                    this.NativeElement.BackingOutline = XamarinFormElement.BackingOutline.ConvertInternal().Convert();
                    break;
	            case "BackingOversweep":
                    this.NativeElement.BackingOversweep = XamarinFormElement.BackingOversweep;
                    break;
	            case "BackingShape":
                    this.NativeElement.BackingShape = (Infragistics.Controls.Gauges.RadialGaugeBackingShape)XamarinFormElement.BackingShape;
                    break;
	            case "BackingStrokeThickness":
                    this.NativeElement.BackingStrokeThickness = XamarinFormElement.BackingStrokeThickness;
                    break;
	            case "CenterX":
                    this.NativeElement.CenterX = XamarinFormElement.CenterX;
                    break;
	            case "CenterY":
                    this.NativeElement.CenterY = XamarinFormElement.CenterY;
                    break;
	            case "DuplicateLabelOmissionStrategy":
                    this.NativeElement.DuplicateLabelOmissionStrategy = (Infragistics.Controls.Gauges.RadialGaugeDuplicateLabelOmissionStrategy)XamarinFormElement.DuplicateLabelOmissionStrategy;
                    break;
	            // The font properties are copied one to one; the single "Font" key matters only
	            // for suppressing echoes.
	            case "FontFamily":
                    this.NativeElement.FontFamily = XamarinFormElement.FontFamily;
                    break;
	            case "FontSize":
                    this.NativeElement.FontSize = XamarinFormElement.FontSize;
                    break;
	            // The element's FontAttributes becomes the native FontStyle through a
	            // typeface-style conversion.
	            case "FontAttributes":
                    this.NativeElement.FontStyle = Platform.ToTypefaceStyle(XamarinFormElement.FontAttributes);
                    break;
	            case "FontBrush":
                    this.NativeElement.FontBrush = XamarinFormElement.FontBrush.ConvertInternal().Convert();
                    break;
	            case "Interval":
                    this.NativeElement.Interval = XamarinFormElement.Interval;
                    break;
	            case "IsNeedleDraggingConstrained":
                    this.NativeElement.IsNeedleDraggingConstrained = XamarinFormElement.IsNeedleDraggingConstrained;
                    break;
	            case "IsNeedleDraggingEnabled":
                    this.NativeElement.IsNeedleDraggingEnabled = XamarinFormElement.IsNeedleDraggingEnabled;
                    break;
	            case "LabelExtent":
                    this.NativeElement.LabelExtent = XamarinFormElement.LabelExtent;
                    break;
	            case "LabelInterval":
                    this.NativeElement.LabelInterval = XamarinFormElement.LabelInterval;
                    break;
	            case "MaximumValue":
                    this.NativeElement.MaximumValue = XamarinFormElement.MaximumValue;
                    break;
	            case "MinimumValue":
                    this.NativeElement.MinimumValue = XamarinFormElement.MinimumValue;
                    break;
	            case "MinorTickBrush":
                    this.NativeElement.MinorTickBrush = XamarinFormElement.MinorTickBrush.ConvertInternal().Convert();
                    break;
	            case "MinorTickCount":
                    this.NativeElement.MinorTickCount = XamarinFormElement.MinorTickCount;
                    break;
	            case "MinorTickEndExtent":
                    this.NativeElement.MinorTickEndExtent = XamarinFormElement.MinorTickEndExtent;
                    break;
	            case "MinorTickStartExtent":
                    this.NativeElement.MinorTickStartExtent = XamarinFormElement.MinorTickStartExtent;
                    break;
	            case "MinorTickStrokeThickness":
                    this.NativeElement.MinorTickStrokeThickness = XamarinFormElement.MinorTickStrokeThickness;
                    break;
	            case "NeedleBaseFeatureExtent":
                    this.NativeElement.NeedleBaseFeatureExtent = XamarinFormElement.NeedleBaseFeatureExtent;
                    break;
	            case "NeedleBaseFeatureWidthRatio":
                    this.NativeElement.NeedleBaseFeatureWidthRatio = XamarinFormElement.NeedleBaseFeatureWidthRatio;
                    break;
	            case "NeedleBrush":
                    this.NativeElement.NeedleBrush = XamarinFormElement.NeedleBrush.ConvertInternal().Convert();
                    break;
	            case "NeedleEndExtent":
                    this.NativeElement.NeedleEndExtent = XamarinFormElement.NeedleEndExtent;
                    break;
	            case "NeedleEndWidthRatio":
                    this.NativeElement.NeedleEndWidthRatio = XamarinFormElement.NeedleEndWidthRatio;
                    break;
	            case "NeedleOutline":
                    this.NativeElement.NeedleOutline = XamarinFormElement.NeedleOutline.ConvertInternal().Convert();
                    break;
	            case "NeedlePivotBrush":
                    this.NativeElement.NeedlePivotBrush = XamarinFormElement.NeedlePivotBrush.ConvertInternal().Convert();
                    break;
	            case "NeedlePivotInnerWidthRatio":
                    this.NativeElement.NeedlePivotInnerWidthRatio = XamarinFormElement.NeedlePivotInnerWidthRatio;
                    break;
	            case "NeedlePivotOutline":
                    this.NativeElement.NeedlePivotOutline = XamarinFormElement.NeedlePivotOutline.ConvertInternal().Convert();
                    break;
	            case "NeedlePivotShape":
                    this.NativeElement.NeedlePivotShape = (Infragistics.Controls.Gauges.RadialGaugePivotShape)XamarinFormElement.NeedlePivotShape;
                    break;
	            case "NeedlePivotStrokeThickness":
                    this.NativeElement.NeedlePivotStrokeThickness = XamarinFormElement.NeedlePivotStrokeThickness;
                    break;
	            case "NeedlePivotWidthRatio":
                    this.NativeElement.NeedlePivotWidthRatio = XamarinFormElement.NeedlePivotWidthRatio;
                    break;
	            case "NeedlePointFeatureExtent":
                    this.NativeElement.NeedlePointFeatureExtent = XamarinFormElement.NeedlePointFeatureExtent;
                    break;
	            case "NeedlePointFeatureWidthRatio":
                    this.NativeElement.NeedlePointFeatureWidthRatio = XamarinFormElement.NeedlePointFeatureWidthRatio;
                    break;
	            case "NeedleShape":
                    this.NativeElement.NeedleShape = (Infragistics.Controls.Gauges.RadialGaugeNeedleShape)XamarinFormElement.NeedleShape;
                    break;
	            case "NeedleStartExtent":
                    this.NativeElement.NeedleStartExtent = XamarinFormElement.NeedleStartExtent;
                    break;
	            case "NeedleStartWidthRatio":
                    this.NativeElement.NeedleStartWidthRatio = XamarinFormElement.NeedleStartWidthRatio;
                    break;
	            case "NeedleStrokeThickness":
                    this.NativeElement.NeedleStrokeThickness = XamarinFormElement.NeedleStrokeThickness;
                    break;
	            case "PixelScalingRatio":
                    this.NativeElement.PixelScalingRatio = XamarinFormElement.PixelScalingRatio;
                    break;
	            case "RadiusMultiplier":
                    this.NativeElement.RadiusMultiplier = XamarinFormElement.RadiusMultiplier;
                    break;
	            case "RangeBrushes":
                    // The helper receives the mediator field by reference along with the factory
                    // that rebuilds it; its result, cast to the native collection type, replaces
                    // the native RangeBrushes. The native view's Android context is passed along
                    // as well.
                    this.NativeElement.RangeBrushes = (Infragistics.Controls.BrushCollection)ExternalObjectFactory.OnXfCollectionPropertyChanged(ref _rangeBrushesMediator, this.XamarinFormElement.RangeBrushes, this.NativeElement.RangeBrushes, true, CreateRangeBrushesMediator, ((Android.Views.View)NativeElement).Context);
                    break;
	            case "RangeOutlines":
                    this.NativeElement.RangeOutlines = (Infragistics.Controls.BrushCollection)ExternalObjectFactory.OnXfCollectionPropertyChanged(ref _rangeOutlinesMediator, this.XamarinFormElement.RangeOutlines, this.NativeElement.RangeOutlines, true, CreateRangeOutlinesMediator, ((Android.Views.View)NativeElement).Context);
                    break;
	            case "Ranges":
                    // Same pattern for Ranges, so any rebuilt ranges mediator comes from
                    // CreateRangesMediator and keeps its Parent callbacks.
                    this.NativeElement.Ranges = (Infragistics.Controls.Gauges.RadialGaugeRangeCollection)ExternalObjectFactory.OnXfCollectionPropertyChanged(ref _rangesMediator, this.XamarinFormElement.Ranges, this.NativeElement.Ranges, true, CreateRangesMediator, ((Android.Views.View)NativeElement).Context);
                    break;
	            case "ScaleBrush":
                    this.NativeElement.ScaleBrush = XamarinFormElement.ScaleBrush.ConvertInternal().Convert();
                    break;
	            case "ScaleEndAngle":
                    this.NativeElement.ScaleEndAngle = XamarinFormElement.ScaleEndAngle;
                    break;
	            case "ScaleEndExtent":
                    this.NativeElement.ScaleEndExtent = XamarinFormElement.ScaleEndExtent;
                    break;
	            case "ScaleOversweep":
                    this.NativeElement.ScaleOversweep = XamarinFormElement.ScaleOversweep;
                    break;
	            case "ScaleOversweepShape":
                    this.NativeElement.ScaleOversweepShape = (Infragistics.Controls.Gauges.RadialGaugeScaleOversweepShape)XamarinFormElement.ScaleOversweepShape;
                    break;
	            case "ScaleStartAngle":
                    this.NativeElement.ScaleStartAngle = XamarinFormElement.ScaleStartAngle;
                    break;
	            case "ScaleStartExtent":
                    this.NativeElement.ScaleStartExtent = XamarinFormElement.ScaleStartExtent;
                    break;
	            case "ScaleSweepDirection":
                    this.NativeElement.ScaleSweepDirection = XamarinFormElement.ScaleSweepDirection;
                    break;
	            case "TickBrush":
                    this.NativeElement.TickBrush = XamarinFormElement.TickBrush.ConvertInternal().Convert();
                    break;
	            case "TickEndExtent":
                    this.NativeElement.TickEndExtent = XamarinFormElement.TickEndExtent;
                    break;
	            case "TickStartExtent":
                    this.NativeElement.TickStartExtent = XamarinFormElement.TickStartExtent;
                    break;
	            case "TickStrokeThickness":
                    this.NativeElement.TickStrokeThickness = XamarinFormElement.TickStrokeThickness;
                    break;
	            case "TransitionDuration":
                    this.NativeElement.TransitionDuration = XamarinFormElement.TransitionDuration;
                    break;
	            case "TransitionEasingFunction":
                    this.NativeElement.TransitionEasingFunction = XamarinFormElement.TransitionEasingFunction;
                    break;
	            case "TransitionProgress":
                    this.NativeElement.TransitionProgress = XamarinFormElement.TransitionProgress;
                    break;
	            case "Value":
                    this.NativeElement.Value = XamarinFormElement.Value;
                    break;
            }
		}

		/// <summary>
		/// Mirror of the element-side handler, using NativeToInternalTable. Example: while the
		/// element's FontAttributes change is pushed, the key is "Font"; a native "FontStyle"
		/// notification maps to "Font" and is dropped, whereas a native "ActualMaximumValue"
		/// notification passes through.
		/// </summary>
		private void OnNativePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (this.XamarinFormElement == null)
				return;

			var propertyName = e.PropertyName ?? "";

			if (NativeToInternalTable.Count > 0 &&
				!NativeToInternalTable.TryGetValue(propertyName, out propertyName))
			{
				propertyName = e.PropertyName;
			}

			if (propertyName == _currentInternalPropertyChanged)
				return;

			var old = _currentInternalPropertyChanged;
			_currentInternalPropertyChanged = propertyName;
			try
			{
				this.OnNativePropertyChanged(e.PropertyName);
			}
			finally
			{
				_currentInternalPropertyChanged = old;
			}
		}

		/// <summary>
		/// Only five native properties flow back, each written with SetValueFromRenderer. The
		/// Actual values and Animating use read-only property keys, while Value uses the ordinary
		/// bindable property.
		/// </summary>
		internal virtual void OnNativePropertyChanged(string propertyName)
		{
			// A null or empty name means every property may have changed, so all five values are
			// copied and the switch is skipped.
			if (string.IsNullOrEmpty(propertyName))
			{
				((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamRadialGauge.ActualMaximumValuePropertyKey, this.NativeElement.ActualMaximumValue);
				((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamRadialGauge.ActualMinimumValuePropertyKey, this.NativeElement.ActualMinimumValue);
				((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamRadialGauge.ActualPixelScalingRatioPropertyKey, this.NativeElement.ActualPixelScalingRatio);
				((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamRadialGauge.AnimatingPropertyKey, this.NativeElement.Animating);
				((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamRadialGauge.ValueProperty, this.NativeElement.Value);
				return;
			}

            switch (propertyName)
            {
	            case "ActualMaximumValue":
                    ((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(XamRadialGauge.ActualMaximumValuePropertyKey, this.NativeElement.ActualMaximumValue);
                    break;
	            case "ActualMinimumValue":
                    ((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(XamRadialGauge.ActualMinimumValuePropertyKey, this.NativeElement.ActualMinimumValue);
                    break;
	            case "ActualPixelScalingRatio":
                    ((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(XamRadialGauge.ActualPixelScalingRatioPropertyKey, this.NativeElement.ActualPixelScalingRatio);
                    break;
	            case "Animating":
                    ((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(XamRadialGauge.AnimatingPropertyKey, this.NativeElement.Animating);
                    break;
	            case "Value":
                    ((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(XamRadialGauge.ValueProperty, this.NativeElement.Value);
                    break;
            }
		}

		#region IXFMediator Implementation

		/// <summary>
		/// Goes through the XamarinFormElement setter, so the swap logic and its _previousXfElement
		/// handling run; a non-null object of another type makes the cast throw.
		/// </summary>
		void IXFMediator.SetSource(object newSource)
		{
			this.XamarinFormElement = (TElement)newSource;
		}
		#endregion

		#region IXamRadialGauge Implementation

		#region AlignLabel
		/// <summary>
		/// Handlers attached through the implementation's AlignLabel event. The native event stays
		/// subscribed only while at least one handler is held here.
		/// </summary>
		private AlignRadialGaugeLabelHandler _alignLabel;
		/// <summary>
		/// The native arguments are converted to their Xamarin.Forms counterpart and raised with
		/// this mediator as the sender.
		/// </summary>
		private void OnNativeElement_AlignLabel(object sender, Infragistics.Controls.Gauges.AlignRadialGaugeLabelEventArgs args)
		{
			var xfArgs = (AlignRadialGaugeLabelEventArgs)WidgetUtilities.FromNativeToXfObject(args);
			this._alignLabel(this, xfArgs);
		}
		/// <summary>
		/// Subscribes to the native event with the first handler and unsubscribes after the last
		/// one is removed. Example: adding h1 then h2 subscribes once; removing h2 keeps the
		/// subscription, and removing h1 drops it. Removing a handler that was never added leaves
		/// the delegate unchanged and does nothing.
		/// </summary>
		event AlignRadialGaugeLabelHandler IXamRadialGaugeImplementation.AlignLabel
		{
			add
			{
				var old = this._alignLabel;
				this._alignLabel += value;
				if (this._alignLabel != null && old == null)
					this.NativeElement.AlignLabel += this.OnNativeElement_AlignLabel;
			}
			remove
			{
				var old = this._alignLabel;
				this._alignLabel -= value;
				if (this._alignLabel == null && old != null)
					this.NativeElement.AlignLabel -= this.OnNativeElement_AlignLabel;
			}
		}
		#endregion AlignLabel

		#region FormatLabel
		/// <summary>
		/// FormatLabel follows the same first-handler, last-handler subscription pattern as
		/// AlignLabel.
		/// </summary>
		private FormatRadialGaugeLabelHandler _formatLabel;
		private void OnNativeElement_FormatLabel(object sender, Infragistics.Controls.Gauges.FormatRadialGaugeLabelEventArgs args)
		{
			var xfArgs = (FormatRadialGaugeLabelEventArgs)WidgetUtilities.FromNativeToXfObject(args);
			this._formatLabel(this, xfArgs);
		}
		event FormatRadialGaugeLabelHandler IXamRadialGaugeImplementation.FormatLabel
		{
			add
			{
				var old = this._formatLabel;
				this._formatLabel += value;
				if (this._formatLabel != null && old == null)
					this.NativeElement.FormatLabel += this.OnNativeElement_FormatLabel;
			}
			remove
			{
				var old = this._formatLabel;
				this._formatLabel -= value;
				if (this._formatLabel == null && old != null)
					this.NativeElement.FormatLabel -= this.OnNativeElement_FormatLabel;
			}
		}
		#endregion FormatLabel

		#region ValueChanged
		/// <summary>
		/// ValueChanged follows the same pattern; its native arguments are converted to the
		/// Xamarin.Forms DoubleValueChangedEventArgs before the handlers run.
		/// </summary>
		private DoubleValueChangedEventHandler _valueChanged;
		private void OnNativeElement_ValueChanged(object sender, Infragistics.Controls.DoubleValueChangedEventArgs e)
		{
			var xfArgs = (XamarinForms.Controls.DoubleValueChangedEventArgs)WidgetUtilities.FromNativeToXfObject(e);
			this._valueChanged(this, xfArgs);
		}
		event DoubleValueChangedEventHandler IXamRadialGaugeImplementation.ValueChanged
		{
			add
			{
				var old = this._valueChanged;
				this._valueChanged += value;
				if (this._valueChanged != null && old == null)
					this.NativeElement.ValueChanged += this.OnNativeElement_ValueChanged;
			}
			remove
			{
				var old = this._valueChanged;
				this._valueChanged -= value;
				if (this._valueChanged == null && old != null)
					this.NativeElement.ValueChanged -= this.OnNativeElement_ValueChanged;
			}
		}
		#endregion ValueChanged

		#endregion IXamRadialGauge Implementation
	}
}
