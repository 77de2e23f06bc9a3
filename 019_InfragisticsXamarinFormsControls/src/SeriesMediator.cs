/*
 * Bridges a Xamarin.Forms chart series element to a native Android chart series. Forms property
 * changes are pushed onto the native object, and native queries, events and tooltips are returned
 * as Forms types. Assigning XamarinFormElement, directly or through SetSource, runs
 * OnElementChanged. That method links the two objects to each other, replays every property the
 * Forms element already holds, and subscribes to PropertyChanged on both sides. Changes from
 * either side pass through a shared reentrancy guard before reaching a string-keyed dispatcher.
 * Tooltips are built from the element's ToolTipTemplate inside one reused TemplateView, whose
 * Android renderer view is handed to the native tooltip.
 */
using Infragistics.Controls.Charts;
using Infragistics.Core;
using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms.Controls;
using P = Infragistics.Portable.Charts.VisualData;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using NativeView = Android.Views.View;
using Point = Xamarin.Forms.Point;

namespace Infragistics.XamarinForms.Controls.Charts
{
	internal partial class SeriesMediator<TElement, TNative> : IMediator, IDisposable, IXFMediator, ISeriesImplementation
		where TElement : Series
		where TNative : Infragistics.Controls.Charts.Series
	{ 
		/// <summary>
		/// Holds the element being replaced only while OnElementChanged runs; the
		/// XamarinFormElement setter sets it and clears it again, so it is null at all other times.
		/// </summary>
		internal TElement _previousXfElement;
		private TElement _xamarinFormElement;
		/// <summary>
		/// Fixed at construction; every forwarding member and property copy in this class targets
		/// this native series.
		/// </summary>
		internal readonly TNative NativeElement;
		/// <summary>
		/// Static per closed generic type, so all mediators with the same TElement/TNative pair
		/// share it. When it has entries, a native property name is mapped through it before the
		/// reentrancy comparison, and names not found fall back to the raw name.
		/// </summary>
		internal static readonly IDictionary<string, string> NativeToInternalTable;

		/// <summary>
		/// Same role as NativeToInternalTable, but for property names raised by the Forms element.
		/// </summary>
		internal static readonly IDictionary<string, string> XfToInternalTable;
		/// <summary>
		/// Handlers added through ISeriesImplementation.PropertyUpdated; the native event is
		/// subscribed only while this is non-null.
		/// </summary>
		private Infragistics.XamarinForms.Controls.PropertyUpdatedEventHandler _propertyUpdated;
		private EventHandler<RenderRequestedEventArgs> _renderRequested;
		/// <summary>
		/// A weak reference, so this field alone does not keep the legend alive. It is used only to
		/// unsubscribe NativeLegendProvided when the legend changes or the element is detached.
		/// </summary>
		private WeakReference<LegendBase> _previousLegend;
		/// <summary>
		/// Name of the property currently being propagated, shared by both directions. An incoming
		/// change whose mapped name equals it is dropped, so the echo of a Forms-to-native copy
		/// cannot be copied straight back. The initial value is not a property name, so the first
		/// change always passes.
		/// </summary>
		private string _currentInternalPropertyChanged = "{_Nothing_}";

		internal SeriesMediator(TNative native)
		{
			this.NativeElement = native;
		}
		/// <summary>
		/// Runs once per closed generic type. It starts both tables empty, so name mapping is
		/// skipped until entries are added, and it runs the registration Init before any mediator
		/// of this type is used.
		/// </summary>
		static SeriesMediator()
		{
			SeriesMediator<TElement, TNative>.NativeToInternalTable = new ConcurrentDictionary<string, string>();
			SeriesMediator<TElement, TNative>.XfToInternalTable = new ConcurrentDictionary<string, string>();
			DataChartXfRendererExternalObjectRegistration.Init();

		}
		/// <summary>
		/// Detaching runs the same teardown as replacing the element with null: the links between
		/// the two objects are cleared and both PropertyChanged subscriptions are removed.
		/// </summary>
		void IDisposable.Dispose()
		{
			if (_xamarinFormElement != null)
			{
				this.OnElementChanged(_xamarinFormElement, null);
			}
		}

		/// <summary>
		/// Source is the Forms element and Target is the native series.
		/// </summary>
		object IMediator.Source { get { return _xamarinFormElement; } }

		object IMediator.Target { get { return NativeElement; } }
		internal TElement XamarinFormElement
		{
			get { return _xamarinFormElement; }
			set
			{
				// Assigning the element that is already attached does nothing, so no duplicate
				// subscriptions or property replays happen.
				if (value != _xamarinFormElement)
				{
					var old = _xamarinFormElement;
					_xamarinFormElement = value;
					try
					{
						// The old element is exposed through _previousXfElement during
						// OnElementChanged; the finally block clears it even if the change throws.
						_previousXfElement = old; OnElementChanged(old, value);
					}
					finally
					{
						_previousXfElement = null;
					}
				}
			}
		}

		/// <summary>
		/// The query members below share one path: a Forms Point or Rect goes through
		/// XFAPIConverter.ConvertInternal to the internal type, then through APIConverter.Convert
		/// to the native type. Native results return by the reverse route.
		/// </summary>
		P.SeriesVisualData ISeriesImplementation.ExportVisualData() => NativeElement.ExportVisualData();
		Point ISeriesImplementation.FromWorldPosition(Point world) => XFAPIConverter.ConvertInternal(APIConverter.Convert(NativeElement.FromWorldPosition(APIConverter.Convert(XFAPIConverter.ConvertInternal(world)))));
		Brush ISeriesImplementation.GetActualMarkerBrush() => XFAPIConverter.ConvertInternal(APIConverter.Convert(NativeElement.GetActualMarkerBrush()));
		Brush ISeriesImplementation.GetActualMarkerOutlineBrush() => XFAPIConverter.ConvertInternal(APIConverter.Convert(NativeElement.GetActualMarkerOutlineBrush()));
		Rect ISeriesImplementation.GetEffectiveViewport() => XFAPIConverter.ConvertInternal(APIConverter.Convert(NativeElement.GetEffectiveViewport()));
		double ISeriesImplementation.GetExactItemIndex(Point world) => NativeElement.GetExactItemIndex(APIConverter.Convert(XFAPIConverter.ConvertInternal(world)));
		/// <summary>
		/// The FromSeriesPixel variants also pass the point through ToPixelUnits, so callers pass
		/// Forms units while the native series receives pixels.
		/// </summary>
		double ISeriesImplementation.GetExactItemIndexFromSeriesPixel(Point mouse) => NativeElement.GetExactItemIndexFromSeriesPixel(XFAPIConverter.ToPixelUnits(APIConverter.Convert(XFAPIConverter.ConvertInternal(mouse))));
		/// <summary>
		/// The native hit data context is wrapped as its Forms counterpart by FromNativeToXfObject
		/// and then cast.
		/// </summary>
		DataContext ISeriesImplementation.GetHitDataContext(Point position, bool isFinger) => (DataContext)NativeElement.GetHitDataContext(APIConverter.Convert(XFAPIConverter.ConvertInternal(position)), isFinger).FromNativeToXfObject();
		object ISeriesImplementation.GetItem(Point world) => NativeElement.GetItem(APIConverter.Convert(XFAPIConverter.ConvertInternal(world)));
		object ISeriesImplementation.GetItemFromSeriesPixel(Point mouse) => NativeElement.GetItemFromSeriesPixel(XFAPIConverter.ToPixelUnits(APIConverter.Convert(XFAPIConverter.ConvertInternal(mouse))));
		int ISeriesImplementation.GetItemIndex(Point world) => NativeElement.GetItemIndex(APIConverter.Convert(XFAPIConverter.ConvertInternal(world)));
		int ISeriesImplementation.GetItemIndexFromSeriesPixel(Point mouse) => NativeElement.GetItemIndexFromSeriesPixel(XFAPIConverter.ToPixelUnits(APIConverter.Convert(XFAPIConverter.ConvertInternal(mouse))));
		double ISeriesImplementation.GetItemSpan() => NativeElement.GetItemSpan();
		int ISeriesImplementation.GetNextOrExactIndex(Point world, bool skipUnknowns) => NativeElement.GetNextOrExactIndex(APIConverter.Convert(XFAPIConverter.ConvertInternal(world)), skipUnknowns);
		int ISeriesImplementation.GetPreviousOrExactIndex(Point world, bool skipUnknowns) => NativeElement.GetPreviousOrExactIndex(APIConverter.Convert(XFAPIConverter.ConvertInternal(world)), skipUnknowns);
		double ISeriesImplementation.GetSeriesHighValue(Point world, bool useInterpolation, bool skipUnknowns) => NativeElement.GetSeriesHighValue(APIConverter.Convert(XFAPIConverter.ConvertInternal(world)), useInterpolation, skipUnknowns);
		double ISeriesImplementation.GetSeriesHighValueFromSeriesPixel(Point mouse, bool useInterpolation, bool skipUnknowns) => NativeElement.GetSeriesHighValueFromSeriesPixel(XFAPIConverter.ToPixelUnits(APIConverter.Convert(XFAPIConverter.ConvertInternal(mouse))), useInterpolation, skipUnknowns);
		/// <summary>
		/// Position results are brought back through FromPixelUnits, so the returned point is in
		/// Forms units whether the input was a world point or a series pixel.
		/// </summary>
		Point ISeriesImplementation.GetSeriesHighValuePosition(Point world, bool useInterpolation, bool skipUnknowns) => XFAPIConverter.FromPixelUnits(XFAPIConverter.ConvertInternal(APIConverter.Convert(NativeElement.GetSeriesHighValuePosition(APIConverter.Convert(XFAPIConverter.ConvertInternal(world)), useInterpolation, skipUnknowns))));
		Point ISeriesImplementation.GetSeriesHighValuePositionFromSeriesPixel(Point mouse, bool useInterpolation, bool skipUnknowns) => XFAPIConverter.FromPixelUnits(XFAPIConverter.ConvertInternal(APIConverter.Convert(NativeElement.GetSeriesHighValuePositionFromSeriesPixel(XFAPIConverter.ToPixelUnits(APIConverter.Convert(XFAPIConverter.ConvertInternal(mouse))), useInterpolation, skipUnknowns))));
		double ISeriesImplementation.GetSeriesLowValue(Point world, bool useInterpolation, bool skipUnknowns) => NativeElement.GetSeriesLowValue(APIConverter.Convert(XFAPIConverter.ConvertInternal(world)), useInterpolation, skipUnknowns);
		double ISeriesImplementation.GetSeriesLowValueFromSeriesPixel(Point mouse, bool useInterpolation, bool skipUnknowns) => NativeElement.GetSeriesLowValueFromSeriesPixel(XFAPIConverter.ToPixelUnits(APIConverter.Convert(XFAPIConverter.ConvertInternal(mouse))), useInterpolation, skipUnknowns);
		Point ISeriesImplementation.GetSeriesLowValuePosition(Point world, bool useInterpolation, bool skipUnknowns) => XFAPIConverter.FromPixelUnits(XFAPIConverter.ConvertInternal(APIConverter.Convert(NativeElement.GetSeriesLowValuePosition(APIConverter.Convert(XFAPIConverter.ConvertInternal(world)), useInterpolation, skipUnknowns))));
		Point ISeriesImplementation.GetSeriesLowValuePositionFromSeriesPixel(Point mouse, bool useInterpolation, bool skipUnknowns) => XFAPIConverter.FromPixelUnits(XFAPIConverter.ConvertInternal(APIConverter.Convert(NativeElement.GetSeriesLowValuePositionFromSeriesPixel(XFAPIConverter.ToPixelUnits(APIConverter.Convert(XFAPIConverter.ConvertInternal(mouse))), useInterpolation, skipUnknowns))));
		double ISeriesImplementation.GetSeriesValue(Point world, bool useInterpolation, bool skipUnknowns) => NativeElement.GetSeriesValue(APIConverter.Convert(XFAPIConverter.ConvertInternal(world)), useInterpolation, skipUnknowns);
		Rect ISeriesImplementation.GetSeriesValueBoundingBox(Point world) => XFAPIConverter.ConvertInternal(APIConverter.Convert(NativeElement.GetSeriesValueBoundingBox(APIConverter.Convert(XFAPIConverter.ConvertInternal(world)))));
		Rect ISeriesImplementation.GetSeriesValueBoundingBoxFromSeriesPixel(Point pixelPosition) => XFAPIConverter.ConvertInternal(APIConverter.Convert(NativeElement.GetSeriesValueBoundingBoxFromSeriesPixel(XFAPIConverter.ToPixelUnits(APIConverter.Convert(XFAPIConverter.ConvertInternal(pixelPosition))))));
		/// <summary>
		/// Rect arrays are converted element by element in two passes: native rects to portable
		/// rects, then portable rects to Forms rects.
		/// </summary>
		Rect[] ISeriesImplementation.GetSeriesValueFineGrainedBoundingBoxes(Point world) => WidgetUtilities.Convert<Infragistics.Portable.Rect, Rect>(WidgetUtilities.Convert<Infragistics.Core.Rect, Infragistics.Portable.Rect>(NativeElement.GetSeriesValueFineGrainedBoundingBoxes(APIConverter.Convert(XFAPIConverter.ConvertInternal(world))), r => APIConverter.Convert(r)), r => XFAPIConverter.ConvertInternal(r));
		Rect[] ISeriesImplementation.GetSeriesValueFineGrainedBoundingBoxesFromSeriesPixel(Point pixelPosition) => WidgetUtilities.Convert<Infragistics.Portable.Rect, Rect>(WidgetUtilities.Convert<Infragistics.Core.Rect, Infragistics.Portable.Rect>(NativeElement.GetSeriesValueFineGrainedBoundingBoxesFromSeriesPixel(XFAPIConverter.ToPixelUnits(APIConverter.Convert(XFAPIConverter.ConvertInternal(pixelPosition)))), r => APIConverter.Convert(r)), r => XFAPIConverter.ConvertInternal(r));
		double ISeriesImplementation.GetSeriesValueFromSeriesPixel(Point mouse, bool useInterpolation, bool skipUnknowns) => NativeElement.GetSeriesValueFromSeriesPixel(XFAPIConverter.ToPixelUnits(APIConverter.Convert(XFAPIConverter.ConvertInternal(mouse))), useInterpolation, skipUnknowns);
		Rect ISeriesImplementation.GetSeriesValueMarkerBoundingBox(Point world) => XFAPIConverter.ConvertInternal(APIConverter.Convert(NativeElement.GetSeriesValueMarkerBoundingBox(APIConverter.Convert(XFAPIConverter.ConvertInternal(world)))));
		Rect ISeriesImplementation.GetSeriesValueMarkerBoundingBoxFromSeriesPixel(Point pixelPosition) => XFAPIConverter.ConvertInternal(APIConverter.Convert(NativeElement.GetSeriesValueMarkerBoundingBoxFromSeriesPixel(XFAPIConverter.ToPixelUnits(APIConverter.Convert(XFAPIConverter.ConvertInternal(pixelPosition))))));
		Point ISeriesImplementation.GetSeriesValuePosition(Point world, bool useInterpolation, bool skipUnknowns) => XFAPIConverter.FromPixelUnits(XFAPIConverter.ConvertInternal(APIConverter.Convert(NativeElement.GetSeriesValuePosition(APIConverter.Convert(XFAPIConverter.ConvertInternal(world)), useInterpolation, skipUnknowns))));
		Point ISeriesImplementation.GetSeriesValuePositionFromSeriesPixel(Point mouse, bool useInterpolation, bool skipUnknowns) => XFAPIConverter.FromPixelUnits(XFAPIConverter.ConvertInternal(APIConverter.Convert(NativeElement.GetSeriesValuePositionFromSeriesPixel(XFAPIConverter.ToPixelUnits(APIConverter.Convert(XFAPIConverter.ConvertInternal(mouse))), useInterpolation, skipUnknowns))));
		void ISeriesImplementation.MoveCursorPoint(Point point) => NativeElement.MoveCursorPoint(APIConverter.Convert(XFAPIConverter.ConvertInternal(point)));
		void ISeriesImplementation.NotifyVisualPropertiesChanged() => NativeElement.NotifyVisualPropertiesChanged();
		void ISeriesImplementation.RenderSeries(bool animate) => NativeElement.RenderSeries(animate);
		void ISeriesImplementation.ReplayTransitionIn() => NativeElement.ReplayTransitionIn();
		int ISeriesImplementation.ResolveLegendIndex() => NativeElement.ResolveLegendIndex();
		/// <summary>
		/// The item's value at the member path that the series property memberPathName holds (ValueMemberPath), or at
		/// memberPathName itself when the series has no such property.
		/// </summary>
		object ISeriesImplementation.GetItemValue(object item, string memberPathName) => Infragistics.Controls.Charts.Implementation.FastItemsSource.ReadPath(item, (NativeElement.Implementation.GetType().GetProperty(memberPathName)?.GetValue(NativeElement.Implementation) as string) ?? memberPathName);
		/// <summary>
		/// When the native implementation has no series viewer, the null-conditional call makes
		/// this do nothing.
		/// </summary>
		void ISeriesImplementation.HideToolTips() => NativeElement.Implementation.SeriesViewer?.HideToolTip();
		void ISeriesImplementation.RemoveAxes() => NativeElement.Implementation.ClearAxes();
		bool ISeriesImplementation.ScrollIntoView(object item) => NativeElement.ScrollIntoView(item);
		/// <summary>
		/// Both brushes take the same two-step conversion as the Brush property.
		/// </summary>
		void ISeriesImplementation.SetNegativeColors(Brush negativeBrush, Brush negativeOutline) => NativeElement.SetNegativeColors(APIConverter.Convert(XFAPIConverter.ConvertInternal(negativeBrush)), APIConverter.Convert(XFAPIConverter.ConvertInternal(negativeOutline)));
		void ISeriesImplementation.SimulateHover(Point point) => NativeElement.SimulateHover(APIConverter.Convert(XFAPIConverter.ConvertInternal(point)));
		bool ISeriesImplementation.TestHit(Point position, bool isFinger) => NativeElement.TestHit(APIConverter.Convert(XFAPIConverter.ConvertInternal(position)), isFinger);
		Point ISeriesImplementation.ToWorldPosition(Point seriesPoint) => XFAPIConverter.ConvertInternal(APIConverter.Convert(NativeElement.ToWorldPosition(APIConverter.Convert(XFAPIConverter.ConvertInternal(seriesPoint)))));
		/// <summary>
		/// The order matters. The old element's ConcreteObject is cleared only if it still points
		/// at this native series, so an element already attached elsewhere is left alone. The
		/// native implementation's XfExternalObject then points at the new element, or at null on
		/// detach.
		/// </summary>
		protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
		{
			if (oldElement != null && ((Series)(object)oldElement).ConcreteObject == NativeElement)
			{
				((Series)(object)oldElement).ConcreteObject = null;
			}
			if (newElement != null)
			{
				((Series)(object)newElement).ConcreteObject = NativeElement;
			}

			NativeElement.Implementation.XfExternalObject = newElement;

			// The old element drops its implementation before the new element receives this
			// mediator.
			if (oldElement != null)
			{
				((Series)(object)oldElement).InitializeImplementation(null);
			}

			if (newElement != null)
			{
				((Series)(object)newElement).InitializeImplementation(this);
			}

			// Teardown of the old element removes the property, legend and tooltip subscriptions.
			// Clearing _currentTemplate means the ToolTipTemplate replay for a new element sees no
			// old template and subscribes the tooltip handler exactly once.
			if (oldElement != null)
			{
				((INotifyPropertyChanged)oldElement).PropertyChanged -= this.OnElementPropertyChanged;
				LegendBase oldLegend;
				if (_previousLegend != null && _previousLegend.TryGetTarget(out oldLegend))
					oldLegend.NativeLegendProvided -= Legend_NativeLegendProvided;
				_previousLegend = null;
				NativeElement.ChartToolTipUpdating -= NativeElement_ChartToolTipUpdating;
				_currentTemplate = null;
			}
			if (oldElement != null && this.NativeElement != null)
			{
				(this.NativeElement as INotifyPropertyChanged).PropertyChanged -= OnNativePropertyChanged;
			}
			if (newElement != null)
			{
				// Replays every property the new element holds, calling the string overload
				// directly and bypassing the guard. The names are first copied into a list, so
				// setting native properties cannot disturb the collection being enumerated. The
				// replay runs before the PropertyChanged subscription, so none of these copies is
				// also raised as an event.
				foreach (var pn in new List<string>(((ElementBase)(object)newElement).GetPropertiesWithValues()))
					this.OnElementPropertyChanged(pn);
			}
			if (newElement != null)
			{
				((INotifyPropertyChanged)newElement).PropertyChanged += this.OnElementPropertyChanged;
			}
			// The native side is subscribed only after the replay, so values pushed during the
			// replay do not come back through OnNativePropertyChanged.
			if (newElement != null && this.NativeElement != null)
			{
				(this.NativeElement as INotifyPropertyChanged).PropertyChanged += OnNativePropertyChanged;
			}

			// A final call with an empty name runs the native-to-Forms hook once after attaching.
			if (newElement != null)
				OnNativePropertyChanged("");
		}

		/// <summary>
		/// Changes that arrive while no element is attached are ignored.
		/// </summary>
		private void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (XamarinFormElement == null)
				return;

			var propertyName = e.PropertyName ?? "";

			// The mapped name is used only for the guard comparison; the raw e.PropertyName is
			// what gets dispatched. Example: with a table entry Fill→Brush, a Forms Fill change
			// that arrives while Brush is being propagated is dropped.
			if (SeriesMediator<TElement, TNative>.XfToInternalTable.Count > 0 && !SeriesMediator<TElement, TNative>.XfToInternalTable.TryGetValue(propertyName, out propertyName))
				propertyName = e.PropertyName;

			if (propertyName == _currentInternalPropertyChanged)
				return;

			// Saving and restoring the previous name lets a different property propagate in a
			// nested call. Because of the finally block, the guard unwinds even if a setter
			// throws.
			var oldPropName = _currentInternalPropertyChanged;
			_currentInternalPropertyChanged = propertyName;
			try
			{ this.OnElementPropertyChanged(e.PropertyName); }
			finally
			{ _currentInternalPropertyChanged = oldPropName; }
		}

		/// <summary>
		/// The template last applied from ToolTipTemplate; the tooltip handler resolves it, or the
		/// template its selector returns, on each hover.
		/// </summary>
		private DataTemplate _currentTemplate;
		/// <summary>
		/// One tooltip host reused across hovers until the native side reports no current view.
		/// </summary>
		private TemplateView _tooltipContent;
		/// <summary>
		/// The Android view of the tooltip host as last handed to the native tooltip.
		/// </summary>
		private NativeView _nativeView;

		/// <summary>
		/// Wiring beyond a plain value copy. A new ToolTipTemplate hooks or unhooks the native
		/// tooltip event. A new Legend moves the NativeLegendProvided subscription from the
		/// previous legend to the new one.
		/// </summary>
		private void OnElementPropertyChangedImpl(string propertyName)
		{
			switch (propertyName)
			{
				case "ToolTipTemplate":
					var oldTemplate = this._currentTemplate;
					this._currentTemplate = ((Series)XamarinFormElement).ToolTipTemplate;
					OnDataTemplateChanged(oldTemplate, ((Series)XamarinFormElement).ToolTipTemplate);
					break;

				case "Legend":
					LegendBase legend;
					if (_previousLegend != null && _previousLegend.TryGetTarget(out legend))
						legend.NativeLegendProvided -= Legend_NativeLegendProvided;

					if (((Series)XamarinFormElement).Legend != null)
					{
						_previousLegend = new WeakReference<LegendBase>(((Series)XamarinFormElement).Legend);
						((Series)XamarinFormElement).Legend.NativeLegendProvided += Legend_NativeLegendProvided;
					}
					break;
			}
		}

		/// <summary>
		/// String-keyed dispatcher that copies one Forms property onto the native series. Unknown
		/// names fall through the switch but still reach OnElementPropertyChangedImpl. The method
		/// is virtual, so an override can handle further names.
		/// </summary>
		internal virtual void OnElementPropertyChanged(string propertyName)
		{
			switch (propertyName)
			{
				case ("AreaFillOpacity"):
					NativeElement.AreaFillOpacity = ((Series)(object)XamarinFormElement).AreaFillOpacity;
					break;
				case ("Brush"):
					// Brushes go Forms to internal to native, the same two-step path used by the
					// query members.
					NativeElement.Brush = APIConverter.Convert(XFAPIConverter.ConvertInternal(((Series)(object)XamarinFormElement).Brush));
					break;
				case ("HitTestMode"):
					// An enum is cast by its numeric value, so the Forms and native enums must
					// keep matching member values.
					NativeElement.HitTestMode = (global::Infragistics.Controls.Charts.SeriesHitTestMode)((Series)(object)XamarinFormElement).HitTestMode;
					break;
				case ("Index"):
					NativeElement.Index = ((Series)(object)XamarinFormElement).Index;
					break;
				case ("ItemsSource"):
					NativeElement.ItemsSource = ((Series)(object)XamarinFormElement).ItemsSource;
					break;
				case ("Legend"):
					// A null Legend clears the native legend.
					NativeElement.Legend = ((Series)(object)XamarinFormElement).Legend == null ? null : (Infragistics.Controls.Charts.LegendBase)((Series)(object)XamarinFormElement).Legend.FromXfToNativeObject();
					break;
				case ("LegendItemVisibility"):
					NativeElement.LegendItemVisibility = ((Series)(object)XamarinFormElement).LegendItemVisibility;
					break;
				case ("MouseOverEnabled"):
					NativeElement.MouseOverEnabled = ((Series)(object)XamarinFormElement).MouseOverEnabled;
					break;
				case ("Outline"):
					NativeElement.Outline = APIConverter.Convert(XFAPIConverter.ConvertInternal(((Series)(object)XamarinFormElement).Outline));
					break;
				case ("Resolution"):
					NativeElement.Resolution = ((Series)(object)XamarinFormElement).Resolution;
					break;
				case ("SeriesViewer"):
					// The Forms viewer is replaced by its native view object through
					// FromXfToNativeObject.
					NativeElement.SeriesViewer = (Infragistics.Controls.Charts.BaseSeriesViewerView)((Series)(object)XamarinFormElement).SeriesViewer.FromXfToNativeObject();
					break;
				case ("Thickness"):
					NativeElement.Thickness = ((Series)(object)XamarinFormElement).Thickness;
					break;
				case ("Title"):
					NativeElement.Title = ((Series)(object)XamarinFormElement).Title;
					break;
				case ("TransitionDuration"):
					NativeElement.TransitionDuration = ((Series)(object)XamarinFormElement).TransitionDuration;
					break;
				case ("TransitionEasingFunction"):
					NativeElement.TransitionEasingFunction = ((Series)(object)XamarinFormElement).TransitionEasingFunction;
					break;
				case ("TransitionInDuration"):
					NativeElement.TransitionInDuration = ((Series)(object)XamarinFormElement).TransitionInDuration;
					break;
				case ("TransitionInEasingFunction"):
					NativeElement.TransitionInEasingFunction = ((Series)(object)XamarinFormElement).TransitionInEasingFunction;
					break;
				case ("TransitionInSpeedType"):
					// Also cast by numeric value, as with HitTestMode.
					NativeElement.TransitionInSpeedType = (global::Infragistics.Controls.Charts.TransitionInSpeedType)((Series)(object)XamarinFormElement).TransitionInSpeedType;
					break;
			}

			// Runs after the plain copy. For Legend, the native legend is therefore set first, and
			// the NativeLegendProvided subscription follows.
			this.OnElementPropertyChangedImpl(propertyName);
		}

		/// <summary>
		/// Copies a native change back to the Forms element; the series base has no output property, its kinds do.
		/// </summary>
		internal virtual void OnNativePropertyChanged(string propertyName)
		{
		}

		/// <summary>
		/// Mirrors the Forms-side handler: it uses the native name table and the same guard field,
		/// then dispatches the raw name to the virtual overload.
		/// </summary>
		private void OnNativePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (XamarinFormElement == null)
				return;

			var propertyName = e.PropertyName ?? "";

			if (SeriesMediator<TElement, TNative>.NativeToInternalTable.Count > 0 && !SeriesMediator<TElement, TNative>.NativeToInternalTable.TryGetValue(propertyName, out propertyName))
				propertyName = e.PropertyName;

			if (propertyName == _currentInternalPropertyChanged)
				return;

			var oldPropName = _currentInternalPropertyChanged;
			_currentInternalPropertyChanged = propertyName;
			try
			{ this.OnNativePropertyChanged(e.PropertyName); }
			finally
			{ _currentInternalPropertyChanged = oldPropName; }
		}
		/// <summary>
		/// Passing an object that is not a TElement throws InvalidCastException; passing null
		/// detaches the current element.
		/// </summary>
		void IXFMediator.SetSource(object newSource)
		{
			XamarinFormElement = (TElement)newSource;
		}

		/// <summary>
		/// The native arguments are converted to their Forms counterpart and re-raised with this
		/// mediator as sender.
		/// </summary>
		private void OnNativeElement_PropertyUpdated(object sender, Infragistics.Controls.PropertyUpdatedEventArgs e)
		{
			var args = (PropertyUpdatedEventArgs)e.FromNativeToXfObject();
			_propertyUpdated(this, args);
		}
		event Infragistics.XamarinForms.Controls.PropertyUpdatedEventHandler ISeriesImplementation.PropertyUpdated
		{
			// The native event is subscribed only when the handler list goes from empty to
			// non-empty, and it is unsubscribed when the last handler is removed. Example: adding
			// A then B gives one native subscription; removing A keeps it, and removing B drops
			// it.
			add
			{
				var old = _propertyUpdated;

				_propertyUpdated += value;

				if (_propertyUpdated != null && old == null)
					NativeElement.PropertyUpdated += OnNativeElement_PropertyUpdated;
			}
			remove
			{
				var old = _propertyUpdated;

				_propertyUpdated -= value;

				if (_propertyUpdated == null && old != null)
					NativeElement.PropertyUpdated -= OnNativeElement_PropertyUpdated;
			}
		}

		/// <summary>
		/// Same conversion and re-raise pattern as PropertyUpdated, with this mediator as sender.
		/// </summary>
		private void OnNativeElement_RenderRequested(object sender, Infragistics.Controls.Charts.RenderRequestedEventArgs e)
		{
			var args = (RenderRequestedEventArgs)e.FromNativeToXfObject();
			_renderRequested(this, args);
		}
		event EventHandler<RenderRequestedEventArgs> ISeriesImplementation.RenderRequested
		{
			// Same first-handler and last-handler subscription rule as PropertyUpdated.
			add
			{
				var old = _renderRequested;

				_renderRequested += value;

				if (_renderRequested != null && old == null)
					NativeElement.RenderRequested += OnNativeElement_RenderRequested;
			}
			remove
			{
				var old = _renderRequested;

				_renderRequested -= value;

				if (_renderRequested == null && old != null)
					NativeElement.RenderRequested -= OnNativeElement_RenderRequested;
			}
		}



		/// <summary>
		/// A Forms legend can produce its native legend after it was assigned; the native series is
		/// then pointed at that object.
		/// </summary>
		private void Legend_NativeLegendProvided(object sender, object nativeElement)
		{
			NativeElement.Legend = (Infragistics.Controls.Charts.LegendBase)nativeElement;
		}
		/// <summary>
		/// Going from one template to another runs -= then +=, leaving a single subscription. Going
		/// from null to a template subscribes, and going from a template to null unsubscribes.
		/// </summary>
		private void OnDataTemplateChanged(DataTemplate oldTemplate, DataTemplate newTemplate)
		{
			if (oldTemplate != null)
			{
				NativeElement.ChartToolTipUpdating -= NativeElement_ChartToolTipUpdating;
			}
			if (newTemplate != null)
			{
				NativeElement.ChartToolTipUpdating += NativeElement_ChartToolTipUpdating;
			}


		}
		/// <summary>
		/// args.CurrentView carries the native view currently shown for the tooltip, and the
		/// handler sets it to the Android view hosting the Forms content. On later hovers the
		/// existing host is rebound instead of being rebuilt.
		/// </summary>
		private void NativeElement_ChartToolTipUpdating(object sender, Infragistics.Controls.Charts.ChartToolTipUpdatingEventArgs args)
		{
			var renderer = args.CurrentView;
			var content = _tooltipContent;

			// Prune the control if the native tooltip control is null
			if (renderer == null && _tooltipContent != null)
			{
				_tooltipContent.Parent = null;
				_tooltipContent = null;
				content = null;
			}

			// If an existing content control is still available
			if (content != null)
			{
				// The same content is reused for every hover; its view is rebuilt only when the
				// resolved template differs from the one it was built with.
				DataTemplate selected = _currentTemplate is DataTemplateSelector ? ((DataTemplateSelector)_currentTemplate).SelectTemplate(args.CurrentData.Implementation.ToXFExternalObject(), XamarinFormElement) : _currentTemplate;
				// When the selector returns null, or the same template as before, the existing
				// content is kept and only its BindingContext is refreshed.
				if (selected != null && content.CurrentTemplate != selected)
				{
					var tree = selected.CreateContent();
					if (tree is View)
						content.Content = (View)tree;
					content.CurrentTemplate = selected;
				}
				_tooltipContent.Content.BindingContext = args.CurrentData;
				// Hands back the same native view it received, because the host is reused.
				args.CurrentView = renderer;
				return;
			}
			// Create a new content control and new native control to wrap it
			content = new TemplateView()
			{
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Start,
				BackgroundColor = Color.Transparent
			};
			// The host is kept for later hovers.
			_tooltipContent = content;
			// The renderer is created and registered for the host, and the host is parented to the
			// series element before its layout is updated and its ViewGroup is handed out.
			var vr = Platform.CreateRenderer(content);
			Platform.SetRenderer(content, vr);
			content.Parent = XamarinFormElement;
			renderer = vr.ViewGroup;
			vr.Tracker.UpdateLayout();
			_nativeView = renderer;

			DataTemplate template = _currentTemplate;
			// A selector is resolved against the hovered item, converted to its Forms object, with
			// the series element as container.
			if (_currentTemplate is DataTemplateSelector)
			{
				var item = args.CurrentData.Implementation.ToXFExternalObject();
				template = ((DataTemplateSelector)template).SelectTemplate(item, XamarinFormElement);
			}
			if (template != null)
			{
				// Create a new control based on the new data template if it changed
				if (content.CurrentTemplate != template)
				{
					// On the first build, the BindingContext is set before the view becomes the
					// content. If CreateContent does not yield a View, the content is left
					// unchanged, but the template is still recorded as current.
					var visualTree = template.CreateContent();
					if (visualTree is View)
					{
						var contentView = (View)visualTree;
						contentView.BindingContext = args.CurrentData;
						content.Content = contentView;
					}
					content.CurrentTemplate = template;
				}
				    // Or just update the context since the template is the same
				else
				{
					content.Content.BindingContext = args.CurrentData;
				}
			}

			// The native tooltip receives the Android ViewGroup that renders the new host.
			args.CurrentView = renderer;
		}
	}
}
