/*
 * Keeps a Xamarin.Forms funnel chart element and a native funnel chart view in step. Assigning an
 * element through SetSource or XamarinFormElement runs OnElementChanged, which detaches the old
 * element and links the new one to the native view. It then builds collection mediators for
 * brushes and outlines, replays each property the element reports as having a value onto the
 * native view, and only then subscribes to property changes on both sides. Element changes reach
 * the native view through a switch on the property name, while native changes flow back only for
 * SelectedItems. A shared field holding the internal name being processed stops an update from
 * echoing back, and two static tables map related font and slice-style names onto one internal
 * name. Slice-click events are forwarded only while at least one Xamarin.Forms handler is
 * attached.
 */
using Infragistics;
using Infragistics.Collections;
using Infragistics.Common;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Primitives;
using Infragistics.Portable.Charts.VisualData;
using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms.Controls;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Brush = Infragistics.XamarinForms.Brush;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// This widgets allow to visualize data that abides by a funnel pattern. Data is represented by number of connected slices starting bigger and getting smaller with
	/// the bigger part of the funnel chart being the base of the funnel and the smaller part being the tip of the funnel.
	/// </summary>
	internal class XamFunnelChartMediator<TElement, TNative> : IMediator, IDisposable, IXFMediator, IXamFunnelChartImplementation
		where TElement : XamFunnelChart
		where TNative : FunnelChartView
	{
		/// <summary>
		/// The brush mediator for the <see cref="XamFunnelChart.Brushes"/> and <see cref="FunnelChartView.Brushes"/> property.
		/// </summary>
		private CollectionMediator<Brush, Infragistics.Core.Graphics.Brush> _brushesMediator;

		/// <summary>
		/// The brush mediator for the <see cref="XamFunnelChart.Outlines"/> and <see cref="FunnelChartView.Outlines"/> property.
		/// </summary>
		private CollectionMediator<Brush, Infragistics.Core.Graphics.Brush> _outlinesMediator;

		/// <summary>
		/// Holds the outgoing element only while OnElementChanged runs from the XamarinFormElement
		/// setter; the finally block resets it to default afterwards.
		/// </summary>
		internal TElement _previousXfElement;

		/// <summary>
		/// Gets data mapping from a native property name to an internal property name which should be set instead. This mapping is used to allow mapping multiple properties to a single property setting (while recording the correct property setting).
		/// </summary>
		internal static readonly IDictionary<string, string> NativeToInternalTable = new ConcurrentDictionary<string, string>();

		/// <summary>
		/// Backing field for the attached element; while it is null both property change handlers
		/// return at once.
		/// </summary>
		private TElement _xamarinFormElement;

		/// <summary>
		/// Gets the native element.
		/// </summary>
		internal readonly TNative NativeElement;

		/// <summary>
		/// Gets data mapping from an Xamarin.Forms property name to an internal property name which should be set instead. This mapping is used to allow mapping multiple properties to a single property setting (while recording the correct property setting).
		/// </summary>
		internal static readonly IDictionary<string, string> XfToInternalTable = new ConcurrentDictionary<string, string>();

		/// <summary>
		/// Xamarin.Forms-side subscribers; the native SliceClicked event is hooked only while this
		/// delegate is non-null.
		/// </summary>
		private FunnelSliceClickedEventHandler _sliceClicked;

		/// <summary>
		/// Assigns the native legend provided by the legend to the native element.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="nativeElement">The native element.</param>
		private void Legend_NativeLegendProvided(object sender, object nativeElement)
		{
			// The cast throws if the provided object is not the native ItemLegend type.
			NativeElement.Legend = (Infragistics.Controls.Charts.ItemLegend)nativeElement;
		}

		

		/// <summary>
		/// Runs once for each closed generic type, since each has its own static tables. Example: a
		/// native OuterLabelFontStyle change and an element OuterLabelFontAttributes change both
		/// map to OuterLabelTextStyle, so while one is being applied the echo of the other is
		/// dropped. The native side uses FontStyle names and the element side FontAttributes names.
		/// Adding a key twice through IDictionary.Add throws.
		/// </summary>
		static XamFunnelChartMediator()
		{
											NativeToInternalTable.Add("OuterLabelFontFamily", "OuterLabelTextStyle");
											XfToInternalTable.Add("OuterLabelFontFamily", "OuterLabelTextStyle");
											NativeToInternalTable.Add("OuterLabelFontSize", "OuterLabelTextStyle");
											XfToInternalTable.Add("OuterLabelFontSize", "OuterLabelTextStyle");
											NativeToInternalTable.Add("OuterLabelFontStyle", "OuterLabelTextStyle");
											XfToInternalTable.Add("OuterLabelFontAttributes", "OuterLabelTextStyle");
											NativeToInternalTable.Add("SelectedSliceFill", "SelectedSliceStyle");
											XfToInternalTable.Add("SelectedSliceFill", "SelectedSliceStyle");
											NativeToInternalTable.Add("SelectedSliceStroke", "SelectedSliceStyle");
											XfToInternalTable.Add("SelectedSliceStroke", "SelectedSliceStyle");
											NativeToInternalTable.Add("SelectedSliceStrokeThickness", "SelectedSliceStyle");
											XfToInternalTable.Add("SelectedSliceStrokeThickness", "SelectedSliceStyle");
											NativeToInternalTable.Add("SelectedSliceOpacity", "SelectedSliceStyle");
											XfToInternalTable.Add("SelectedSliceOpacity", "SelectedSliceStyle");
											NativeToInternalTable.Add("FontFamily", "TextStyle");
											XfToInternalTable.Add("FontFamily", "TextStyle");
											NativeToInternalTable.Add("FontSize", "TextStyle");
											XfToInternalTable.Add("FontSize", "TextStyle");
											NativeToInternalTable.Add("FontStyle", "TextStyle");
											XfToInternalTable.Add("FontAttributes", "TextStyle");
											NativeToInternalTable.Add("UnselectedSliceFill", "UnselectedSliceStyle");
											XfToInternalTable.Add("UnselectedSliceFill", "UnselectedSliceStyle");
											NativeToInternalTable.Add("UnselectedSliceStroke", "UnselectedSliceStyle");
											XfToInternalTable.Add("UnselectedSliceStroke", "UnselectedSliceStyle");
											NativeToInternalTable.Add("UnselectedSliceStrokeThickness", "UnselectedSliceStyle");
											XfToInternalTable.Add("UnselectedSliceStrokeThickness", "UnselectedSliceStyle");
											NativeToInternalTable.Add("UnselectedSliceOpacity", "UnselectedSliceStyle");
											XfToInternalTable.Add("UnselectedSliceOpacity", "UnselectedSliceStyle");
						DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Only stores the native view; no element is attached until SetSource or
		/// XamarinFormElement is assigned.
		/// </summary>
		internal XamFunnelChartMediator(TNative native)
		{
			NativeElement = native;
		}

		/// <summary>
		/// The internal name of the property currently being updated by this mediator; used to prevent recursive updates between the elements.
		/// </summary>
		private string _currentInternalPropertyChanged = "{_Nothing_}";

		/// <summary>
		/// Tears down by running OnElementChanged with no new element, which disposes the
		/// mediators, unhooks events and clears the native legend; _xamarinFormElement itself keeps
		/// its value.
		/// </summary>
		void IDisposable.Dispose()
		{
			if (_xamarinFormElement != null)
			{
				OnElementChanged(_xamarinFormElement, default(TElement));
			}
		}

        #region IMediator Members

        /// <summary>
        /// Source is the Xamarin.Forms element and Target is the native view.
        /// </summary>
        object IMediator.Source
		{
			get
			{
				return _xamarinFormElement;
			}
		}

		object IMediator.Target
		{
			get
			{
				return NativeElement;
			}
		}

		#endregion

		internal TElement XamarinFormElement
		{
			get
			{
				return _xamarinFormElement;
			}
			set
			{
				// The object cast forces a reference comparison on the generic type, so assigning
				// the same element again does nothing.
				if ((object)value != _xamarinFormElement)
				{
					TElement oldValue = _xamarinFormElement;
					// Stored before OnElementChanged runs, so the handlers it triggers already see
					// the new element.
					_xamarinFormElement = value;
					try
					{
						_previousXfElement = oldValue;
						OnElementChanged(oldValue, value);
					}
					finally
					{
						_previousXfElement = default(TElement);
					}
				}
			}
		}

		/// <summary>
		/// Flag indicating whether the <see cref="_brushesMediator"/> is two-way.
		/// </summary>
		private bool IsTwoWayBrushesMediator = true;

		/// <summary>
		/// Flag indicating whether the <see cref="_outlinesMediator"/> is two-way.
		/// </summary>
		private bool IsTwoWayOutlinesMediator = true;

		

		#region CreateBrushesMediator
		/// <summary>
		/// Creates <see cref="_brushesMediator"/> for the specified source and target collections.
		/// </summary>
		private CollectionMediator<Brush, Infragistics.Core.Graphics.Brush> CreateBrushesMediator(IList<Brush> source, IList<Infragistics.Core.Graphics.Brush> target)
		{
			// Returns null when either list is missing; OnElementChanged then skips the initial
			// UpdateFromSource for this mediator.
			if (null == source || null == target)
			{ return null; }

			// The first lambda converts an element brush to the core brush type and the second
			// converts back; IsTwoWayBrushesMediator is passed as the two-way flag.
			return new CollectionMediator<Brush, Infragistics.Core.Graphics.Brush>(source, target, this.IsTwoWayBrushesMediator, p => Infragistics.Core.APIConverter.Convert(p.ConvertInternal()), n => n.Convert().ConvertInternal());
		}
		#endregion
		#region CreateOutlinesMediator
		/// <summary>
		/// Creates <see cref="_outlinesMediator"/> for the specified source and target collections.
		/// </summary>
		private CollectionMediator<Brush, Infragistics.Core.Graphics.Brush> CreateOutlinesMediator(IList<Brush> source, IList<Infragistics.Core.Graphics.Brush> target)
		{
			if (null == source || null == target)
			{ return null; }

			// Same construction as CreateBrushesMediator, applied to the outline lists with
			// IsTwoWayOutlinesMediator.
			return new CollectionMediator<Brush, Infragistics.Core.Graphics.Brush>(source, target, this.IsTwoWayOutlinesMediator, p => Infragistics.Core.APIConverter.Convert(p.ConvertInternal()), n => n.Convert().ConvertInternal());
		}
		#endregion //CreateOutlinesMediator

		#region IXamFunnelChartImplementation implementation

		/// <summary>
		/// Each implementation call delegates straight to the native view; ToggleSelection passes
		/// the index through unchanged.
		/// </summary>
		string IXamFunnelChartImplementation.ExportSerializedVisualData() { return NativeElement.ExportSerializedVisualData(); }

		FunnelChartVisualData IXamFunnelChartImplementation.ExportVisualData() { return NativeElement.ExportVisualData(); }

		void IXamFunnelChartImplementation.ToggleSelection(int index) { NativeElement.ToggleSelection(index); }

		#endregion

		#region OnElementChanged
		/// <summary>
		/// Called to report a change to the element.
		/// </summary>
		/// <param name="oldElement">The old element.</param>
		/// <param name="newElement">The new element.</param>
		protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
		{
			// The old mediators are disposed first, so they stop syncing the previous element's
			// collections before new ones are built.
			if (null != this._brushesMediator)
			{
				this._brushesMediator.Dispose();
				this._brushesMediator = null;
			}

			if (null != this._outlinesMediator)
			{
				this._outlinesMediator.Dispose();
				this._outlinesMediator = null;
			}

			// The old element's link is cleared only if it still points at this native view.
			if (oldElement != null && oldElement.ConcreteObject == this.NativeElement)
				oldElement.ConcreteObject = null;
			if (newElement != null)
				newElement.ConcreteObject = this.NativeElement;
			// Assigned even when newElement is null, which clears the native side's reference to
			// the element.
			NativeElement.Implementation.XfExternalObject = newElement;

			if (oldElement != null) oldElement.InitializeImplementation(null);
			// Hands the element this mediator as its implementation, routing ToggleSelection, the
			// export calls and SliceClicked through the native view.
			if (newElement != null) newElement.InitializeImplementation(this);

			if (newElement != null)
			{
				_brushesMediator = CreateBrushesMediator(newElement.Brushes, this.NativeElement.Brushes);
			}
			if (newElement != null)
			{
				_outlinesMediator = CreateOutlinesMediator(newElement.Outlines, this.NativeElement.Outlines);
			}
			if (newElement != null)
			{
				// Both mediators exist before either pushes its contents, and either may be null
				// when a list was missing.
				var brushesMediator = _brushesMediator;
				var outlinesMediator = _outlinesMediator;
				if (brushesMediator != null) brushesMediator.UpdateFromSource();
				if (outlinesMediator != null) outlinesMediator.UpdateFromSource();
			}

			if (oldElement != null)
			{
				oldElement.PropertyChanged -= OnElementPropertyChanged;
			}
			// Native unsubscription is tied to oldElement being non-null, mirroring the
			// subscription below, which is tied to newElement being non-null.
			if (oldElement != null && (this.NativeElement) is INotifyPropertyChanged)
			{
				((INotifyPropertyChanged)this.NativeElement).PropertyChanged -= new PropertyChangedEventHandler(OnNativePropertyChanged);
			}

			if (newElement != null)
			{
				// The names are copied into a list first, so the loop walks a snapshot. It calls
				// the string overload directly, bypassing the echo guard.
				var propertyNames = new List<String>(newElement.GetPropertiesWithValues());
				foreach (var propertyName in propertyNames)
				{
					OnElementPropertyChanged(propertyName);
				}
			}

			if (newElement != null)
			{
				// Handlers are attached only after the replay, so native changes raised during the
				// replay are not sent back; the empty-name call below does one sync instead.
				newElement.PropertyChanged += OnElementPropertyChanged;
			}
			if (newElement != null && (this.NativeElement) is INotifyPropertyChanged)
			{
				((INotifyPropertyChanged)this.NativeElement).PropertyChanged += new PropertyChangedEventHandler(OnNativePropertyChanged);
			}

			// Unhooks the old legend's handler and clears the native legend on detach. The new
			// legend is hooked by the replay of "Legend" above.
			OnElementChangedImpl(oldElement, newElement);

			if (newElement != null)
			{
				// It is expected that the NativeElement has been updated from the XamarinFormElement - now
				// update the XamarinFormElement (in a complementary way) from the NativeElement
				OnNativePropertyChanged("");
			}
		}
		#endregion //OnElementChanged

		private void OnElementChangedImpl(TElement oldElement, TElement newElement)
		{
			if (oldElement != null && oldElement.Legend != null)
			{
				// Without this, a legend left on the old element would keep assigning its native
				// legend to this view.
				oldElement.Legend.NativeLegendProvided -= Legend_NativeLegendProvided;
			}
			if (newElement == null && NativeElement != null)
			{
				this.NativeElement.Legend = null;
			}
	}

		#region OnElementPropertyChanged
		/// <summary>
		/// Called when the <see cref="XamarinFormElement"/> has a property change.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
		private void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Ignores events when no element is attached, as happens during teardown.
			if (XamarinFormElement == null) return;
			String propertyName = e.PropertyName ?? "";
			// TryGetValue sets the out value to null on a miss, so the original name is restored.
			// Example: "FontSize" becomes "TextStyle", and "ItemsSource" stays "ItemsSource".
			if (XfToInternalTable.Count > 0 && !XfToInternalTable.TryGetValue(propertyName, out propertyName))
			{
				propertyName = e.PropertyName;
			}
			// Example: an element FontSize change sets the guard to "TextStyle" and writes the
			// native FontSize. The native view's FontSize event maps to "TextStyle" too and is
			// dropped here.
			if (propertyName == _currentInternalPropertyChanged) return;

			// The previous guard is saved and restored in finally, so nested updates under other
			// names still work and an exception cannot leave the guard stuck.
			String oldValue = this._currentInternalPropertyChanged;
			_currentInternalPropertyChanged = propertyName;
			try
			{
				// Receives the raw name, not the mapped one, because the switch is keyed on
				// element property names.
				OnElementPropertyChanged(e.PropertyName);
			}
			finally
			{
				_currentInternalPropertyChanged = oldValue;
			}
		}
		#endregion //OnElementPropertyChanged

		/// <summary>
		/// Occurs after the logic for OnXamarinFormsElementPropertyChanged
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		private void OnElementPropertyChangedImpl(String propertyName)
		{
			switch (propertyName)
			{
				case "Legend":
					// Runs for every "Legend" change, including the replay when an element is
					// attached.
					Infragistics.XamarinForms.Controls.Charts.ItemLegend previousLegend;
					// The old legend is unhooked only when the weak reference still resolves. A
					// legend already collected needs no unhooking.
					if (_xamarinFormElement.PreviousLegend != null &&
						_xamarinFormElement.PreviousLegend.TryGetTarget(out previousLegend))
					{
						previousLegend.NativeLegendProvided -= Legend_NativeLegendProvided;
					}

					if (_xamarinFormElement.Legend != null)
					{
						// A weak reference lets the next Legend change unhook this legend without
						// the element holding it strongly.
						_xamarinFormElement.PreviousLegend =
							new WeakReference<Infragistics.XamarinForms.Controls.Charts.ItemLegend>(_xamarinFormElement.Legend);
						// When the legend later supplies its native legend,
						// Legend_NativeLegendProvided assigns it to the native view.
						_xamarinFormElement.Legend.NativeLegendProvided += Legend_NativeLegendProvided;
					}
					break;
			}
		}

		#region OnElementPropertyChanged
		/// <summary>
		/// Called to report a change to the element.
		/// </summary>
		/// <param name="propertyName">The name of the property that was changed.</param>
		internal virtual void OnElementPropertyChanged(String propertyName)
		{
			// Each case copies one element property onto the native view, converting colors,
			// points, enums and font attributes. The enum casts go by underlying value, so the
			// paired enums must keep matching member values. Names that match no case fall through
			// to OnElementPropertyChangedImpl.
			switch (propertyName)
			{
						case "AllowSliceSelection":
							NativeElement.AllowSliceSelection = XamarinFormElement.AllowSliceSelection;
							break;
						case "BottomEdgeWidth":
							NativeElement.BottomEdgeWidth = XamarinFormElement.BottomEdgeWidth;
							break;
						case "Brushes":
							// The mediator field is passed by ref together with
							// CreateBrushesMediator, so the helper can replace the mediator when
							// the element gets a new collection.
							NativeElement.Brushes = (Infragistics.Controls.BrushCollection)ExternalObjectFactory.OnXfCollectionPropertyChanged<Infragistics.Collections.CollectionMediator<Brush, Infragistics.Core.Graphics.Brush>, Brush, Infragistics.Core.Graphics.Brush>(ref this._brushesMediator, XamarinFormElement.Brushes, this.NativeElement.Brushes, true, CreateBrushesMediator, this.NativeElement.Context);
							break;
						case "FormatInnerLabel":
							NativeElement.FormatInnerLabel = XamarinFormElement.FormatInnerLabel;
							break;
						case "FormatOuterLabel":
							NativeElement.FormatOuterLabel = XamarinFormElement.FormatOuterLabel;
							break;
						case "FunnelSliceDisplay":
							NativeElement.FunnelSliceDisplay = (global::Infragistics.Controls.Charts.FunnelSliceDisplay)XamarinFormElement.FunnelSliceDisplay;
							break;
						case "InnerLabelMemberPath":
							NativeElement.InnerLabelMemberPath = XamarinFormElement.InnerLabelMemberPath;
							break;
						case "InnerLabelVisibility":
							NativeElement.InnerLabelVisibility = XamarinFormElement.InnerLabelVisibility;
							break;
						case "IsInverted":
							NativeElement.IsInverted = XamarinFormElement.IsInverted;
							break;
						case "ItemsSource":
							NativeElement.ItemsSource = XamarinFormElement.ItemsSource;
							break;
						case "Legend":
							// Converts the element legend to its native object directly; the
							// NativeLegendProvided handler may assign it again later.
							NativeElement.Legend = (Infragistics.Controls.Charts.ItemLegend)XamarinFormElement.Legend.FromXfToNativeObject();
							break;
						case "LowerBezierControlPoint":
							NativeElement.LowerBezierControlPoint = XamarinFormElement.LowerBezierControlPoint.ConvertInternal().Convert();
							break;
						case "OuterLabelAlignment":
							NativeElement.OuterLabelAlignment = (global::Infragistics.Controls.Charts.OuterLabelAlignment)XamarinFormElement.OuterLabelAlignment;
							break;
						case "OuterLabelMemberPath":
							NativeElement.OuterLabelMemberPath = XamarinFormElement.OuterLabelMemberPath;
							break;
						case "OuterLabelTextColor":
							NativeElement.OuterLabelTextColor = XamarinFormElement.OuterLabelTextColor.ConvertInternal().Convert();
							break;
						case "OuterLabelFontFamily":
							NativeElement.OuterLabelFontFamily = XamarinFormElement.OuterLabelFontFamily;
							break;
						case "OuterLabelFontSize":
							NativeElement.OuterLabelFontSize = XamarinFormElement.OuterLabelFontSize;
							break;
						case "OuterLabelFontAttributes":
							// The element's FontAttributes is turned into the native font style,
							// matching the differing key names in the static tables.
							NativeElement.OuterLabelFontStyle = XamarinFormElement.OuterLabelFontAttributes.ToTypefaceStyle();
							break;
						case "OuterLabelVisibility":
							NativeElement.OuterLabelVisibility = XamarinFormElement.OuterLabelVisibility;
							break;
						case "Outlines":
							// Handled like Brushes, but with the outlines mediator and
							// CreateOutlinesMediator.
							NativeElement.Outlines = (Infragistics.Controls.BrushCollection)ExternalObjectFactory.OnXfCollectionPropertyChanged<Infragistics.Collections.CollectionMediator<Brush, Infragistics.Core.Graphics.Brush>, Brush, Infragistics.Core.Graphics.Brush>(ref this._outlinesMediator, XamarinFormElement.Outlines, this.NativeElement.Outlines, true, CreateOutlinesMediator, this.NativeElement.Context);
							break;
						case "OutlineThickness":
							NativeElement.OutlineThickness = XamarinFormElement.OutlineThickness;
							break;
						case "PixelScalingRatio":
							NativeElement.PixelScalingRatio = XamarinFormElement.PixelScalingRatio;
							break;
						case "SelectedSliceFill":
							NativeElement.SelectedSliceFill = XamarinFormElement.SelectedSliceFill.ConvertInternal().Convert();
							break;
						case "SelectedSliceStroke":
							NativeElement.SelectedSliceStroke = XamarinFormElement.SelectedSliceStroke.ConvertInternal().Convert();
							break;
						case "SelectedSliceStrokeThickness":
							NativeElement.SelectedSliceStrokeThickness = XamarinFormElement.SelectedSliceStrokeThickness;
							break;
						case "SelectedSliceOpacity":
							NativeElement.SelectedSliceOpacity = XamarinFormElement.SelectedSliceOpacity;
							break;
						case "TextColor":
							NativeElement.TextColor = XamarinFormElement.TextColor.ConvertInternal().Convert();
							break;
						case "FontFamily":
							NativeElement.FontFamily = XamarinFormElement.FontFamily;
							break;
						case "FontSize":
							NativeElement.FontSize = XamarinFormElement.FontSize;
							break;
						case "FontAttributes":
							NativeElement.FontStyle = XamarinFormElement.FontAttributes.ToTypefaceStyle();
							break;
						case "TransitionDuration":
							NativeElement.TransitionDuration = XamarinFormElement.TransitionDuration;
							break;
						case "UnselectedSliceFill":
							NativeElement.UnselectedSliceFill = XamarinFormElement.UnselectedSliceFill.ConvertInternal().Convert();
							break;
						case "UnselectedSliceStroke":
							NativeElement.UnselectedSliceStroke = XamarinFormElement.UnselectedSliceStroke.ConvertInternal().Convert();
							break;
						case "UnselectedSliceStrokeThickness":
							NativeElement.UnselectedSliceStrokeThickness = XamarinFormElement.UnselectedSliceStrokeThickness;
							break;
						case "UnselectedSliceOpacity":
							NativeElement.UnselectedSliceOpacity = XamarinFormElement.UnselectedSliceOpacity;
							break;
						case "UpperBezierControlPoint":
							NativeElement.UpperBezierControlPoint = XamarinFormElement.UpperBezierControlPoint.ConvertInternal().Convert();
							break;
						case "UseBezierCurve":
							NativeElement.UseBezierCurve = XamarinFormElement.UseBezierCurve;
							break;
						case "UseOuterLabelsForLegend":
							NativeElement.UseOuterLabelsForLegend = XamarinFormElement.UseOuterLabelsForLegend;
							break;
						case "UseUnselectedStyle":
							NativeElement.UseUnselectedStyle = XamarinFormElement.UseUnselectedStyle;
							break;
						case "ValueMemberPath":
							NativeElement.ValueMemberPath = XamarinFormElement.ValueMemberPath;
							break;
			}

			// Called for every name, including names the switch did not match.
			OnElementPropertyChangedImpl(propertyName);
		}
		#endregion //OnElementPropertyChanged 

		#region OnNativePropertyChanged
		/// <summary>
		/// Called when the <see cref="NativeElement"/> has a property change.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
		private void OnNativePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Mirrors the element-side handler: the native name is mapped through
			// NativeToInternalTable and compared against the same shared guard.
			if (XamarinFormElement == null) return;
			String propertyName = e.PropertyName ?? "";
			if (NativeToInternalTable.Count > 0 && !NativeToInternalTable.TryGetValue(propertyName, out propertyName))
			{
				propertyName = e.PropertyName;
			}

			// Drops native events raised while the element side is applying a change under the
			// same internal name.
			if (propertyName == _currentInternalPropertyChanged) return;

			String oldValue = this._currentInternalPropertyChanged;
			_currentInternalPropertyChanged = propertyName;
			try
			{
				// Receives the raw native name; the guard is restored in finally as on the element
				// side.
				OnNativePropertyChanged(e.PropertyName);
			}
			finally
			{
				_currentInternalPropertyChanged = oldValue;
			}
		}
		#endregion //OnNativePropertyChanged

		/// <summary>
		/// Only SelectedItems flows from the native view to the element. A null or empty name is
		/// treated as a full sync, which here also means SelectedItems alone.
		/// </summary>
		internal virtual void OnNativePropertyChanged(String propertyName)
		{
			if (String.IsNullOrEmpty(propertyName))
			{
				((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(XamFunnelChart.SelectedItemsPropertyKey, this.NativeElement.SelectedItems);
				return;
			}
			switch (propertyName)
			{
				case "SelectedItems":
					((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(XamFunnelChart.SelectedItemsPropertyKey, this.NativeElement.SelectedItems);
					break;
			}
		}

		#region IXFMediator Members

		void IXFMediator.SetSource(Object newSource)
		{
			// The cast throws for an object that is not TElement; a null source detaches the
			// current element.
			XamarinFormElement = (TElement)newSource;
		}


		private void OnNativeElement_SliceClicked(object sender, Infragistics.Controls.Charts.FunnelSliceClickedEventArgs args)
		{
			// Converts the native event arguments to the Xamarin.Forms type. Subscribers receive
			// this mediator as the sender, not the chart element.
			FunnelSliceClickedEventArgs convArgs = (FunnelSliceClickedEventArgs)args.FromNativeToXfObject();
			_sliceClicked(this, convArgs);
		}

		event FunnelSliceClickedEventHandler IXamFunnelChartImplementation.SliceClicked
		{
			add
			{
				FunnelSliceClickedEventHandler previous = _sliceClicked;
				_sliceClicked += value;
				// The native event is hooked only when the first subscriber arrives, so this
				// mediator adds at most one native handler.
				if (_sliceClicked != null && previous == null)
				{
					NativeElement.SliceClicked += new Infragistics.Controls.Charts.FunnelSliceClickedEventHandler(OnNativeElement_SliceClicked);
				}
			}
			remove
			{
				FunnelSliceClickedEventHandler previous = _sliceClicked;
				_sliceClicked -= value;
				if (_sliceClicked == null && previous != null)
				{
					// A new delegate for the same method on this instance compares equal, so this
					// removes the handler added in add once the last subscriber leaves.
					NativeElement.SliceClicked -= new Infragistics.Controls.Charts.FunnelSliceClickedEventHandler(OnNativeElement_SliceClicked);
				}
			}
		}

		#endregion
	}
}
