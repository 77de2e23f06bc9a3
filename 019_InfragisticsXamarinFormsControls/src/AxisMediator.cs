/*
 * Keeps a Xamarin.Forms chart axis element and a native chart axis in step. It pushes element
 * property values, annotations and series registrations to the native axis, and writes the native
 * axis's computed read-only values back onto the element. Attaching an element, through the
 * XamarinFormElement setter or SetSource, runs OnElementChanged, which links the two objects,
 * copies every set element property across and then subscribes to both objects' PropertyChanged
 * events. Each change event passes through a guard that records which property, or which label or
 * title settings group, is being propagated, so an echo from the other side is dropped instead of
 * bouncing back. The IAxisImplementation members let the element call scaling, range and rendering
 * operations on the native axis, converting arguments, pixel units and event arguments between the
 * two object models.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class AxisMediator<TElement, TNative> : IMediator, IDisposable, IXFMediator, IAxisImplementation
		where TElement : Axis
		where TNative : Infragistics.Controls.Charts.Axis
	{
		/// <summary>
		/// Maps native property names to a group key. Every label property shares one key and every
		/// title property shares another, so the change guard treats each group as a single
		/// property; names not listed stand for themselves.
		/// </summary>
		internal static readonly IDictionary<string, string> NativeToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();
		/// <summary>
		/// Same mapping keyed by element property names. It differs from the native table only
		/// where the names differ, such as LabelFontAttributes on the element versus LabelFontStyle
		/// on the native axis.
		/// </summary>
		internal static readonly IDictionary<string, string> XfToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();

		/// <summary>
		/// Live link between the element's Annotations and the native axis's Annotations. It is
		/// disposed and rebuilt on every element change, and it is null while no element is
		/// attached or when either list is null.
		/// </summary>
		private Infragistics.Collections.CollectionMediator<AxisAnnotation, Infragistics.Controls.Charts.AxisAnnotation> _annotationsMediator;
		/// <summary>
		/// Name or group key of the change currently being propagated in either direction. The
		/// starting value matches no real property name, so nothing is suppressed until a
		/// propagation is under way.
		/// </summary>
		private string _currentInternalPropertyChanged = "{_Nothing_}";
		private TElement _xamarinFormElement;
		/// <summary>
		/// Holds the element being replaced only while OnElementChanged runs, so code running
		/// during the switch can reach it; it is reset to null afterwards.
		/// </summary>
		internal TElement _previousXfElement;
		/// <summary>
		/// Passed to the collection mediator as its two-way flag.
		/// </summary>
		private bool IsTwoWayAnnotationsMediator = true;
		private bool IsTwoWayAutoAnnotationsMediator = true;
		/// <summary>
		/// Native axis this mediator drives. It is fixed for the mediator's lifetime, while the
		/// element on the other side can be swapped.
		/// </summary>
		internal readonly TNative NativeElement;
		/// <summary>
		/// A static constructor runs once per closed generic type, so each
		/// AxisMediator&lt;TElement, TNative&gt; gets its own pair of tables holding the same
		/// entries. The external object registration runs before that type is first used. The
		/// dictionary Add calls throw on a duplicate key, so each name may appear only once per
		/// table.
		/// </summary>
		static AxisMediator()
		{
			NativeToInternalTable.Add("LabelFontFamily", "LabelSettings");
			XfToInternalTable.Add("LabelFontFamily", "LabelSettings");
			NativeToInternalTable.Add("LabelFontSize", "LabelSettings");
			XfToInternalTable.Add("LabelFontSize", "LabelSettings");
			NativeToInternalTable.Add("LabelFontStyle", "LabelSettings");
			// The element exposes font style as LabelFontAttributes, so its key differs from the
			// native entry above but joins the same LabelSettings group.
			XfToInternalTable.Add("LabelFontAttributes", "LabelSettings");
			NativeToInternalTable.Add("LabelTextColor", "LabelSettings");
			XfToInternalTable.Add("LabelTextColor", "LabelSettings");
			NativeToInternalTable.Add("LabelLocation", "LabelSettings");
			XfToInternalTable.Add("LabelLocation", "LabelSettings");
			NativeToInternalTable.Add("LabelVisibility", "LabelSettings");
			XfToInternalTable.Add("LabelVisibility", "LabelSettings");
			NativeToInternalTable.Add("LabelShowFirstLabel", "LabelSettings");
			XfToInternalTable.Add("LabelShowFirstLabel", "LabelSettings");
			NativeToInternalTable.Add("LabelAngle", "LabelSettings");
			XfToInternalTable.Add("LabelAngle", "LabelSettings");
			NativeToInternalTable.Add("LabelExtent", "LabelSettings");
			XfToInternalTable.Add("LabelExtent", "LabelSettings");
			NativeToInternalTable.Add("LabelLeftMargin", "LabelSettings");
			XfToInternalTable.Add("LabelLeftMargin", "LabelSettings");
			NativeToInternalTable.Add("LabelRightMargin", "LabelSettings");
			XfToInternalTable.Add("LabelRightMargin", "LabelSettings");
			NativeToInternalTable.Add("LabelTopMargin", "LabelSettings");
			XfToInternalTable.Add("LabelTopMargin", "LabelSettings");
			NativeToInternalTable.Add("LabelBottomMargin", "LabelSettings");
			XfToInternalTable.Add("LabelBottomMargin", "LabelSettings");
			NativeToInternalTable.Add("LabelHorizontalAlignment", "LabelSettings");
			XfToInternalTable.Add("LabelHorizontalAlignment", "LabelSettings");
			NativeToInternalTable.Add("LabelVerticalAlignment", "LabelSettings");
			XfToInternalTable.Add("LabelVerticalAlignment", "LabelSettings");
			// Title properties form the second group: while any one of them is being propagated,
			// echoes of every other title property are ignored.
			NativeToInternalTable.Add("TitlePosition", "TitleSettings");
			XfToInternalTable.Add("TitlePosition", "TitleSettings");
			NativeToInternalTable.Add("TitleFontFamily", "TitleSettings");
			XfToInternalTable.Add("TitleFontFamily", "TitleSettings");
			NativeToInternalTable.Add("TitleFontSize", "TitleSettings");
			XfToInternalTable.Add("TitleFontSize", "TitleSettings");
			NativeToInternalTable.Add("TitleFontStyle", "TitleSettings");
			XfToInternalTable.Add("TitleFontAttributes", "TitleSettings");
			NativeToInternalTable.Add("TitleTextColor", "TitleSettings");
			XfToInternalTable.Add("TitleTextColor", "TitleSettings");
			NativeToInternalTable.Add("TitleLocation", "TitleSettings");
			XfToInternalTable.Add("TitleLocation", "TitleSettings");
			NativeToInternalTable.Add("TitleVisibility", "TitleSettings");
			XfToInternalTable.Add("TitleVisibility", "TitleSettings");
			NativeToInternalTable.Add("TitleShowFirstLabel", "TitleSettings");
			XfToInternalTable.Add("TitleShowFirstLabel", "TitleSettings");
			NativeToInternalTable.Add("TitleAngle", "TitleSettings");
			XfToInternalTable.Add("TitleAngle", "TitleSettings");
			NativeToInternalTable.Add("TitleLeftMargin", "TitleSettings");
			XfToInternalTable.Add("TitleLeftMargin", "TitleSettings");
			NativeToInternalTable.Add("TitleRightMargin", "TitleSettings");
			XfToInternalTable.Add("TitleRightMargin", "TitleSettings");
			NativeToInternalTable.Add("TitleTopMargin", "TitleSettings");
			XfToInternalTable.Add("TitleTopMargin", "TitleSettings");
			NativeToInternalTable.Add("TitleBottomMargin", "TitleSettings");
			XfToInternalTable.Add("TitleBottomMargin", "TitleSettings");
			NativeToInternalTable.Add("TitleHorizontalAlignment", "TitleSettings");
			XfToInternalTable.Add("TitleHorizontalAlignment", "TitleSettings");
			NativeToInternalTable.Add("TitleVerticalAlignment", "TitleSettings");
			XfToInternalTable.Add("TitleVerticalAlignment", "TitleSettings");
			DataChartXfRendererExternalObjectRegistration.Init();



		}
		/// <summary>
		/// Only binds the native axis. No element is attached and no events are subscribed until
		/// XamarinFormElement or SetSource is set.
		/// </summary>
		internal AxisMediator(TNative native)
		{
			NativeElement = native;
		}
		/// <summary>
		/// Detaches by running the element-change logic with no new element. That disposes the
		/// annotations link, unlinks the element from the native axis and removes both
		/// PropertyChanged handlers; nothing happens when no element is attached.
		/// </summary>
		void IDisposable.Dispose()
		{
			if (_xamarinFormElement != null)
			{
				OnElementChanged(_xamarinFormElement, null);
			}
		}
		object IMediator.Source
		{
			get { return _xamarinFormElement; }
		}
		object IMediator.Target
		{
			get { return NativeElement; }
		}
		/// <summary>
		/// Assigning a different element runs OnElementChanged with the old and new values;
		/// assigning the same reference does nothing.
		/// </summary>
		internal TElement XamarinFormElement
		{
			get
			{
				return _xamarinFormElement;
			}
			set
			{
				if (value != _xamarinFormElement)
				{
					var old = _xamarinFormElement;
					// The field is set before OnElementChanged because its initial property push
					// reads XamarinFormElement and must see the new element.
					_xamarinFormElement = value;
					try
					{
						_previousXfElement = old;
						OnElementChanged(old, value);
					}
					finally
					{
						// Cleared in finally, so an exception from OnElementChanged does not leave
						// the old element referenced.
						_previousXfElement = default(TElement);
					}
				}
			}
		}
		/// <summary>
		/// Returns null when either list is missing. Otherwise each item is converted to its
		/// counterpart in the other object model as it crosses between the two lists.
		/// </summary>
		Infragistics.Collections.CollectionMediator<AxisAnnotation, Infragistics.Controls.Charts.AxisAnnotation> CreateAnnotationsMediator(IList<AxisAnnotation> source, IList<Infragistics.Controls.Charts.AxisAnnotation> target)
		{
			if (source == null || target == null)
			{
				return null;
			}
			return new Infragistics.Collections.CollectionMediator<AxisAnnotation, Infragistics.Controls.Charts.AxisAnnotation>(source, target, IsTwoWayAnnotationsMediator
				, p => (Infragistics.Controls.Charts.AxisAnnotation)WidgetUtilities.FromXfToNativeObject(p)
				, n => (AxisAnnotation)WidgetUtilities.FromNativeToXfObject(n));
		}
		/// <summary>
		/// Built the same way as CreateAnnotationsMediator, but governed by its own two-way flag.
		/// </summary>
		Infragistics.Collections.CollectionMediator<AxisAnnotation, Infragistics.Controls.Charts.AxisAnnotation> CreateAutoAnnotationsMediator(IList<AxisAnnotation> source, IList<Infragistics.Controls.Charts.AxisAnnotation> target)
		{
			if (source == null || target == null)
			{
				return null;
			}
			return new Infragistics.Collections.CollectionMediator<AxisAnnotation, Infragistics.Controls.Charts.AxisAnnotation>(source, target, IsTwoWayAutoAnnotationsMediator
				, p => (Infragistics.Controls.Charts.AxisAnnotation)WidgetUtilities.FromXfToNativeObject(p)
				, n => (AxisAnnotation)WidgetUtilities.FromNativeToXfObject(n));
		}


		#region IAxisImplementation
		/// <summary>
		/// Item values and value labels come from the category axes, which read their items; other axes have none.
		/// </summary>
		object IAxisImplementation.GetItemValue(object item, string memberPathName) => (NativeElement.Implementation as Infragistics.Controls.Charts.Implementation.CategoryAxisBase)?.GetItemValue(item, memberPathName);
		string IAxisImplementation.GetValueLabel(double value) => (NativeElement.Implementation as Infragistics.Controls.Charts.Implementation.CategoryAxisBase)?.GetValueLabel(value);

		/// <summary>
		/// The element's series is converted to its native counterpart before deregistration, and
		/// the native axis's result is returned.
		/// </summary>
		bool IAxisImplementation.DeregisterSeries(Series series)
		{
			return NativeElement.DeregisterSeries((Infragistics.Controls.Charts.Series)WidgetUtilities.FromXfToNativeObject(series));
		}
		Infragistics.Portable.Charts.VisualData.AxisVisualData IAxisImplementation.ExportVisualData()
		{
			return NativeElement.ExportVisualData();
		}
		/// <summary>
		/// The native axis returns a position in pixel units, which is converted into the element's
		/// units before returning.
		/// </summary>
		double IAxisImplementation.GetScaledValue(double unscaledValue, ScalerParams p)
		{
			return XFAPIConverter.FromPixelUnits(NativeElement.GetScaledValue(unscaledValue, (Infragistics.Controls.Charts.ScalerParams)WidgetUtilities.FromXfToNativeObject(p)));
		}
		/// <summary>
		/// Inverse of GetScaledValue: the element-unit input is converted to pixel units first, so
		/// each direction applies the matching conversion.
		/// </summary>
		double IAxisImplementation.GetUnscaledValue(double scaledValue, ScalerParams p)
		{
			return NativeElement.GetUnscaledValue(XFAPIConverter.ToPixelUnits(scaledValue), (Infragistics.Controls.Charts.ScalerParams)WidgetUtilities.FromXfToNativeObject(p));
		}

		/// <summary>
		/// The element's series is converted to its native counterpart before registration.
		/// </summary>
		bool IAxisImplementation.RegisterSeries(Series series)
		{
			return NativeElement.RegisterSeries((Infragistics.Controls.Charts.Series)WidgetUtilities.FromXfToNativeObject(series));
		}
		void IAxisImplementation.RenderAxis()
		{
			NativeElement.RenderAxis();
		}
		void IAxisImplementation.ResetCachedEnhancedInterval()
		{
			NativeElement.ResetCachedEnhancedInterval();
		}
		/// <summary>
		/// Like GetScaledValue but without scaler parameters; the native result is converted out of
		/// pixel units.
		/// </summary>
		double IAxisImplementation.ScaleValue(double unscaledValue)
		{
			return XFAPIConverter.FromPixelUnits(NativeElement.ScaleValue(unscaledValue));
		}

		bool IAxisImplementation.UpdateRange()
		{
			return NativeElement.UpdateRange();
		}
		bool IAxisImplementation.UpdateRange(bool immediate)
		{
			return NativeElement.UpdateRange(immediate);
		}
		#endregion IAxisImplementation
		/// <summary>
		/// Order matters here. Links and handlers for the old element are torn down before the new
		/// element is wired up, the new element's set values are pushed before any change handler
		/// is subscribed, and the read-only values are pulled back last.
		/// </summary>
		protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
		{
			// The old annotations link is dropped first, so edits to the old element's list no
			// longer reach the native axis.
			if (_annotationsMediator != null)
			{
				_annotationsMediator.Dispose();
				_annotationsMediator = null;
			}
			// The old element is unlinked only if it still points at this native axis, so an
			// element that has already been bound elsewhere keeps that link.
			if (oldElement != null
					&& oldElement.ConcreteObject == NativeElement)
			{
				oldElement.ConcreteObject = null;
			}
			if (newElement != null)
			{
				newElement.ConcreteObject = NativeElement;
			}
			// Set even when newElement is null, which clears the native side's back reference on
			// detach.
			NativeElement.Implementation.XfExternalObject = newElement;
			if (oldElement != null)
			{
				oldElement.InitializeImplementation(null);
			}
			if (newElement != null)
			{
				// Passes this mediator, which implements IAxisImplementation, to the new element;
				// the old element received null just above.
				newElement.InitializeImplementation(this);
			}
			if (newElement != null)
			{
				// Rebuilt for each new element. It stays null if either Annotations list is null,
				// and then no annotation sync takes place.
				_annotationsMediator = CreateAnnotationsMediator(newElement.Annotations, NativeElement.Annotations);
			}
			if (newElement != null)
			{
				ICollectionMediator m = _annotationsMediator;
				if (m != null)
				{
					// Copies the element's current annotations into the native list so the two
					// lists start out equal.
					m.UpdateFromSource();
				}
			}

			if (oldElement != null)
			{
				oldElement.PropertyChanged -= OnElementPropertyChanged;
			}
			// The native handler is removed only when an old element existed, matching the rule
			// that it is added only alongside an element.
			if (oldElement != null && NativeElement != null)
			{
				NativeElement.PropertyChanged -= OnNativePropertyChanged;
			}

			if (newElement != null)
			{
				// Pushes every property the element has a value for, looping over a copied list so
				// the loop is unaffected if that set changes during the pushes. It calls the
				// string overload directly and so skips the guard. No change handler is subscribed
				// yet, so native change events raised by these writes are not copied back.
				foreach (string propertyName in new List<string>(((Infragistics.XamarinForms.Controls.ElementBase)(object)newElement).GetPropertiesWithValues()))
				{
					OnElementPropertyChanged(propertyName);
				}
			}

			if (newElement != null)
			{
				newElement.PropertyChanged += OnElementPropertyChanged;
			}
			if (newElement != null && NativeElement != null)
			{
				NativeElement.PropertyChanged += OnNativePropertyChanged;
			}

			if (newElement != null)
			{
				// An empty name makes the native handler refresh all twelve read-only values on
				// the new element.
				OnNativePropertyChanged("");
			}
		}
		/// <summary>
		/// Maps the changed name to its group key and ignores the change if that key is already
		/// being propagated; otherwise it records the key while forwarding. Example: the element
		/// sets LabelFontSize, so the marker becomes LabelSettings. If the native axis then reports
		/// LabelFontSize, or any other label property, that name also maps to LabelSettings and is
		/// dropped.
		/// </summary>
		private void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (XamarinFormElement == null)
			{
				return;
			}
			// A null name is looked up as an empty string. When the lookup fails, the original
			// name, possibly null, is used, and a null name later matches no case in the switch.
			string actualPropertyName = e.PropertyName ?? "";
			if (XfToInternalTable.Count > 0)
			{
				// TryGetValue overwrites the variable on a miss, so the original name is restored
				// below.
				if (!XfToInternalTable.TryGetValue(actualPropertyName, out actualPropertyName))
				{
					actualPropertyName = e.PropertyName;
				}
			}
			// Equal means this event is an echo of the change already in progress, so it is
			// dropped.
			if (actualPropertyName == _currentInternalPropertyChanged)
			{
				return;
			}
			var old = _currentInternalPropertyChanged;
			_currentInternalPropertyChanged = actualPropertyName;
			try
			{
				// Forwards the original name, not the group key, so the switch sees the exact
				// property.
				OnElementPropertyChanged(e.PropertyName);
			}
			finally
			{
				// Restoring the previous marker in finally lets nested propagations of different
				// groups unwind correctly, even after an exception.
				_currentInternalPropertyChanged = old;
			}
		}
		/// <summary>
		/// Copies one element property to the native axis; names without a case, including null,
		/// are ignored. Colors and brushes pass through two converters and font attributes become a
		/// typeface style. Enums are cast, which carries their numeric value across, so each
		/// element enum must share numeric values with its native counterpart.
		/// </summary>
		internal virtual void OnElementPropertyChanged(string propertyName)
		{
			switch (propertyName)
			{
				case "CrossingAxis":
					// The crossing axis is passed as the native counterpart of the element's axis.
					NativeElement.CrossingAxis = (Infragistics.Controls.Charts.Axis)WidgetUtilities.FromXfToNativeObject(XamarinFormElement.CrossingAxis);
					break;
				case "CrossingValue":
					NativeElement.CrossingValue = XamarinFormElement.CrossingValue;
					break;
				case "EnhancedIntervalMinimumCharacters":
					NativeElement.EnhancedIntervalMinimumCharacters = XamarinFormElement.EnhancedIntervalMinimumCharacters;
					break;
				case "IsDisabled":
					NativeElement.IsDisabled = XamarinFormElement.IsDisabled;
					break;
				case "IsInverted":
					NativeElement.IsInverted = XamarinFormElement.IsInverted;
					break;
				case "Label":
					NativeElement.Label = XamarinFormElement.Label;
					break;
				case "LabelFontFamily":
					NativeElement.LabelFontFamily = XamarinFormElement.LabelFontFamily;
					break;
				case "LabelFontSize":
					NativeElement.LabelFontSize = XamarinFormElement.LabelFontSize;
					break;
				case "LabelFontAttributes":
					NativeElement.LabelFontStyle = PlatformAPIConverter.ToTypefaceStyle(XamarinFormElement.LabelFontAttributes);
					break;
				case "LabelTextColor":
					NativeElement.LabelTextColor = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.LabelTextColor));
					break;
				case "LabelLocation":
					NativeElement.LabelLocation = (global::Infragistics.Controls.Charts.AxisLabelsLocation)XamarinFormElement.LabelLocation;
					break;
				case "LabelVisibility":
					NativeElement.LabelVisibility = XamarinFormElement.LabelVisibility;
					break;
				case "LabelShowFirstLabel":
					NativeElement.LabelShowFirstLabel = XamarinFormElement.LabelShowFirstLabel;
					break;
				case "LabelAngle":
					NativeElement.LabelAngle = XamarinFormElement.LabelAngle;
					break;
				case "LabelExtent":
					NativeElement.LabelExtent = XamarinFormElement.LabelExtent;
					break;
				case "LabelLeftMargin":
					NativeElement.LabelLeftMargin = XamarinFormElement.LabelLeftMargin;
					break;
				case "LabelRightMargin":
					NativeElement.LabelRightMargin = XamarinFormElement.LabelRightMargin;
					break;
				case "LabelTopMargin":
					NativeElement.LabelTopMargin = XamarinFormElement.LabelTopMargin;
					break;
				case "LabelBottomMargin":
					NativeElement.LabelBottomMargin = XamarinFormElement.LabelBottomMargin;
					break;
				case "LabelHorizontalAlignment":
					NativeElement.LabelHorizontalAlignment = XamarinFormElement.LabelHorizontalAlignment;
					break;
				case "LabelVerticalAlignment":
					NativeElement.LabelVerticalAlignment = XamarinFormElement.LabelVerticalAlignment;
					break;
				case "MajorStroke":
					NativeElement.MajorStroke = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.MajorStroke));
					break;
				case "MajorStrokeThickness":
					NativeElement.MajorStrokeThickness = XamarinFormElement.MajorStrokeThickness;
					break;
				case "MinorStroke":
					NativeElement.MinorStroke = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.MinorStroke));
					break;
				case "MinorStrokeThickness":
					NativeElement.MinorStrokeThickness = XamarinFormElement.MinorStrokeThickness;
					break;
				case "SeriesViewer":
					// The viewer is converted to its native view object before assignment.
					NativeElement.SeriesViewer = (Infragistics.Controls.Charts.BaseSeriesViewerView)WidgetUtilities.FromXfToNativeObject(XamarinFormElement.SeriesViewer);
					break;
				case "Strip":
					NativeElement.Strip = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.Strip));
					break;
				case "Stroke":
					NativeElement.Stroke = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.Stroke));
					break;
				case "StrokeThickness":
					NativeElement.StrokeThickness = XamarinFormElement.StrokeThickness;
					break;
				case "TickLength":
					NativeElement.TickLength = XamarinFormElement.TickLength;
					break;
				case "TickStroke":
					NativeElement.TickStroke = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.TickStroke));
					break;
				case "TickStrokeThickness":
					NativeElement.TickStrokeThickness = XamarinFormElement.TickStrokeThickness;
					break;
				case "Title":
					NativeElement.Title = XamarinFormElement.Title;
					break;
				case "TitlePosition":
					NativeElement.TitlePosition = (global::Infragistics.Controls.Charts.AxisTitlePosition)XamarinFormElement.TitlePosition;
					break;
				case "TitleFontFamily":
					NativeElement.TitleFontFamily = XamarinFormElement.TitleFontFamily;
					break;
				case "TitleFontSize":
					NativeElement.TitleFontSize = XamarinFormElement.TitleFontSize;
					break;
				case "TitleFontAttributes":
					NativeElement.TitleFontStyle = PlatformAPIConverter.ToTypefaceStyle(XamarinFormElement.TitleFontAttributes);
					break;
				case "TitleTextColor":
					NativeElement.TitleTextColor = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.TitleTextColor));
					break;
				case "TitleLocation":
					// Title location is cast to the same native enum that label location uses.
					NativeElement.TitleLocation = (global::Infragistics.Controls.Charts.AxisLabelsLocation)XamarinFormElement.TitleLocation;
					break;
				case "TitleVisibility":
					NativeElement.TitleVisibility = XamarinFormElement.TitleVisibility;
					break;
				case "TitleShowFirstLabel":
					NativeElement.TitleShowFirstLabel = XamarinFormElement.TitleShowFirstLabel;
					break;
				case "TitleAngle":
					NativeElement.TitleAngle = XamarinFormElement.TitleAngle;
					break;
				case "TitleLeftMargin":
					NativeElement.TitleLeftMargin = XamarinFormElement.TitleLeftMargin;
					break;
				case "TitleRightMargin":
					NativeElement.TitleRightMargin = XamarinFormElement.TitleRightMargin;
					break;
				case "TitleTopMargin":
					NativeElement.TitleTopMargin = XamarinFormElement.TitleTopMargin;
					break;
				case "TitleBottomMargin":
					NativeElement.TitleBottomMargin = XamarinFormElement.TitleBottomMargin;
					break;
				case "TitleHorizontalAlignment":
					NativeElement.TitleHorizontalAlignment = XamarinFormElement.TitleHorizontalAlignment;
					break;
				case "TitleVerticalAlignment":
					NativeElement.TitleVerticalAlignment = XamarinFormElement.TitleVerticalAlignment;
					break;
				case "UseEnhancedIntervalManagement":
					NativeElement.UseEnhancedIntervalManagement = XamarinFormElement.UseEnhancedIntervalManagement;
					break;
			}
		}
		/// <summary>
		/// Mirrors the element-side handler but uses the native name table. A null name is
		/// forwarded as null and reaches the refresh-everything branch of the string overload.
		/// </summary>
		private void OnNativePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (XamarinFormElement == null)
			{
				return;
			}
			string actualPropertyName = e.PropertyName ?? "";
			if (NativeToInternalTable.Count > 0)
			{
				if (!NativeToInternalTable.TryGetValue(actualPropertyName, out actualPropertyName))
				{
					actualPropertyName = e.PropertyName;
				}
			}
			// An echo of a change the element side is already pushing stops here.
			if (actualPropertyName == _currentInternalPropertyChanged)
			{
				return;
			}
			var old = _currentInternalPropertyChanged;
			_currentInternalPropertyChanged = actualPropertyName;
			try
			{
				OnNativePropertyChanged(e.PropertyName);
			}
			finally
			{
				_currentInternalPropertyChanged = old;
			}
		}
		/// <summary>
		/// Writes computed native values onto the element's read-only bindable properties through
		/// SetValueFromRenderer and the property keys. An empty or null name refreshes all twelve
		/// values, a known name refreshes only its own value, and any other name is ignored.
		/// </summary>
		internal virtual void OnNativePropertyChanged(string propertyName)
		{
			// OnElementChanged relies on this branch to sync every read-only value right after
			// attaching.
			if (string.IsNullOrEmpty(propertyName))
			{
				((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.ActualMajorStrokePropertyKey, XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(NativeElement.ActualMajorStroke)));
				((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.ActualMinorStrokePropertyKey, XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(NativeElement.ActualMinorStroke)));
				((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.ActualStrokePropertyKey, XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(NativeElement.ActualStroke)));
				((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.IsAngularPropertyKey, NativeElement.IsAngular);
				((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.IsCategoryPropertyKey, NativeElement.IsCategory);
				((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.IsCategoryDateTimePropertyKey, NativeElement.IsCategoryDateTime);
				((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.IsContinuousPropertyKey, NativeElement.IsContinuous);
				((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.IsDateTimePropertyKey, NativeElement.IsDateTime);
				((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.IsNumericPropertyKey, NativeElement.IsNumeric);
				((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.IsRadialPropertyKey, NativeElement.IsRadial);
				((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.IsSortingPropertyKey, NativeElement.IsSorting);
				((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.IsVerticalPropertyKey, NativeElement.IsVertical);
			}
			else
			{
				switch (propertyName)
				{
					case "ActualMajorStroke":
						((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.ActualMajorStrokePropertyKey, XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(NativeElement.ActualMajorStroke)));
						break;
					case "ActualMinorStroke":
						((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.ActualMinorStrokePropertyKey, XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(NativeElement.ActualMinorStroke)));
						break;
					case "ActualStroke":
						((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.ActualStrokePropertyKey, XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(NativeElement.ActualStroke)));
						break;
					case "IsAngular":
						((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.IsAngularPropertyKey, NativeElement.IsAngular);
						break;
					case "IsCategory":
						((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.IsCategoryPropertyKey, NativeElement.IsCategory);
						break;
					case "IsCategoryDateTime":
						((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.IsCategoryDateTimePropertyKey, NativeElement.IsCategoryDateTime);
						break;
					case "IsContinuous":
						((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.IsContinuousPropertyKey, NativeElement.IsContinuous);
						break;
					case "IsDateTime":
						((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.IsDateTimePropertyKey, NativeElement.IsDateTime);
						break;
					case "IsNumeric":
						((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.IsNumericPropertyKey, NativeElement.IsNumeric);
						break;
					case "IsRadial":
						((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.IsRadialPropertyKey, NativeElement.IsRadial);
						break;
					case "IsSorting":
						((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.IsSortingPropertyKey, NativeElement.IsSorting);
						break;
					case "IsVertical":
						((Xamarin.Forms.IElementController)XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.Axis.IsVerticalPropertyKey, NativeElement.IsVertical);
						break;
				}
			}
		}
		#region IXFMediator Members
		/// <summary>
		/// Casting throws InvalidCastException for a source of another type; null detaches the
		/// current element through the setter.
		/// </summary>
		void IXFMediator.SetSource(object newSource)
		{
			XamarinFormElement = (TElement)newSource;
		}
		#endregion IXFMediator
		#region IAxisImplementation Members
		/// <summary>
		/// Element-side handlers for FormatLabel. The native event is subscribed only while this
		/// delegate is non-null.
		/// </summary>
		private AxisFormatLabelEventHandler _formatLabel;
		/// <summary>
		/// Converts the native arguments to element arguments and raises the event with this
		/// mediator as sender. It runs only while at least one handler is attached, because the
		/// native subscription is removed along with the last one.
		/// </summary>
		private void OnNativeElement_FormatLabel(object sender, Infragistics.Controls.Charts.AxisFormatLabelEventArgs item)
		{
			var item_xf = (AxisFormatLabelEventArgs)WidgetUtilities.FromNativeToXfObject(item);
			_formatLabel(this, item_xf);
		}
		/// <summary>
		/// Attaches to the native event on the first handler and detaches after the last. Example:
		/// adding A attaches, adding B changes nothing, removing A leaves B in place, and removing
		/// B detaches.
		/// </summary>
		event AxisFormatLabelEventHandler IAxisImplementation.FormatLabel
		{
			add
			{
				AxisFormatLabelEventHandler old = _formatLabel;
				_formatLabel += value;
				if (_formatLabel != null && old == null)
				{
					NativeElement.FormatLabel += OnNativeElement_FormatLabel;
				}
			}
			remove
			{
				AxisFormatLabelEventHandler old = _formatLabel;
				_formatLabel -= value;
				if (_formatLabel == null && old != null)
				{
					NativeElement.FormatLabel -= OnNativeElement_FormatLabel;
				}
			}
		}
		/// <summary>
		/// Element-side handlers for RangeChanged, following the same lazy native subscription as
		/// FormatLabel.
		/// </summary>
		private AxisRangeChangedEventHandler _rangeChanged;
		/// <summary>
		/// Converts the native range arguments and raises them with this mediator as sender.
		/// </summary>
		private void OnNativeElement_RangeChanged(object sender, Infragistics.Controls.Charts.AxisRangeChangedEventArgs e)
		{
			var e_xf = (AxisRangeChangedEventArgs)WidgetUtilities.FromNativeToXfObject(e);
			_rangeChanged(this, e_xf);
		}
		/// <summary>
		/// First added handler attaches to the native event; removing the last one detaches it.
		/// </summary>
		event AxisRangeChangedEventHandler IAxisImplementation.RangeChanged
		{
			add
			{
				AxisRangeChangedEventHandler old = _rangeChanged;
				_rangeChanged += value;
				if (_rangeChanged != null && old == null)
				{
					NativeElement.RangeChanged += OnNativeElement_RangeChanged;
				}
			}
			remove
			{
				AxisRangeChangedEventHandler old = _rangeChanged;
				_rangeChanged -= value;
				if (_rangeChanged == null && old != null)
				{
					NativeElement.RangeChanged -= OnNativeElement_RangeChanged;
				}
			}
		}
		/// <summary>
		/// Element-side handlers for RenderRequested, following the same lazy native subscription
		/// pattern.
		/// </summary>
		private System.EventHandler<RenderRequestedEventArgs> _renderRequested;
		/// <summary>
		/// Converts the native render arguments and raises them with this mediator as sender.
		/// </summary>
		private void OnNativeElement_RenderRequested(object sender, Infragistics.Controls.Charts.RenderRequestedEventArgs e)
		{
			var e_xf = (RenderRequestedEventArgs)WidgetUtilities.FromNativeToXfObject(e);
			_renderRequested(this, e_xf);
		}
		/// <summary>
		/// First added handler attaches to the native event; removing the last one detaches it.
		/// </summary>
		event EventHandler<RenderRequestedEventArgs> IAxisImplementation.RenderRequested
		{
			add
			{
				System.EventHandler<RenderRequestedEventArgs> old = _renderRequested;
				_renderRequested += value;
				if (_renderRequested != null && old == null)
				{
					NativeElement.RenderRequested += OnNativeElement_RenderRequested;
				}
			}
			remove
			{
				System.EventHandler<RenderRequestedEventArgs> old = _renderRequested;
				_renderRequested -= value;
				if (_renderRequested == null && old != null)
				{
					NativeElement.RenderRequested -= OnNativeElement_RenderRequested;
				}
			}
		}
		#endregion
	}
}
