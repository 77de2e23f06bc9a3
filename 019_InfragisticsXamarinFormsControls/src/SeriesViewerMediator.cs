/*
 * Binds a Xamarin.Forms series viewer element to a native chart view and keeps the two in step.
 * Assigning XamarinFormElement, directly or through IXFMediator.SetSource, runs OnElementChanged.
 * That method links the element and the native view to each other, mirrors the Forms Series list
 * into the native one, replays every Forms property that already has a value, and then listens for
 * later changes on both sides. Forms changes go through a large switch that copies each value and
 * converts brushes, rects, points, enums and font attributes, while native changes go to a virtual
 * hook that is empty here. A shared field holds the property being pushed, and static tables fold
 * related names onto one key, so an echo from the other side is dropped. Calls the element makes
 * through ISeriesViewerImplementation are forwarded to the native view, and native events are
 * re-raised with converted arguments while a Forms handler exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using Infragistics.Collections;
using Infragistics.Controls;
using Infragistics.Controls.Charts;
using Infragistics.Portable.DataSources;
using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Charts;

using Xamarin.Forms;
using APIConverter = Infragistics.Core.APIConverter;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <exclude/>
	class SeriesViewerMediator<TElement, TNative> : IMediator, IDisposable, IXFMediator, ISeriesViewerImplementation where TElement : SeriesViewer where TNative : BaseSeriesViewerView
	{
		#region Fields

		/// <exclude/>
		internal TElement _previousXfElement;
		/// <summary>
		/// Mirrors the Forms element's Series list into the native view's Series list. It is
		/// rebuilt on every element change and disposed before the next one is made, so at most one
		/// is live at a time.
		/// </summary>
		private CollectionMediator<Series, Infragistics.Controls.Charts.Series, Series> _seriesMediator;
		/// <summary>
		/// Backing field for XamarinFormElement; assign it through the property so that
		/// OnElementChanged runs. Dispose does not clear it.
		/// </summary>
		private TElement _xamarinFormElement;
		/// <summary>
		/// The native chart view given to the constructor. It stays fixed for the mediator's whole
		/// life, while the Forms element can be swapped.
		/// </summary>
		internal readonly TNative NativeElement;
		/// <summary>
		/// Key of the property currently being pushed across, after translation through the name
		/// tables. The starting text is a sentinel meant to match no real property name, so nothing
		/// is suppressed until a push is in progress.
		/// </summary>
		private string _currentInternalPropertyChanged = "{_Nothing_}";
		/// <summary>
		/// Always true in this class; it is passed as the third argument to each CollectionMediator
		/// created below.
		/// </summary>
		private bool IsTwoWaySeriesMediator = true;

		#endregion //Fields

		#region Internal Properties

		/// <summary>
		/// Maps a native property name to a shared key and is filled once in the static
		/// constructor. A name that is not present acts as its own key.
		/// </summary>
		internal static readonly IDictionary<string, string> NativeToInternalTable;
		/// <summary>
		/// Maps a Forms property name to a shared key, using the same keys as the native table. For
		/// example, Forms SubtitleFontAttributes and native SubtitleFontStyle both become
		/// SubtitleTextStyle.
		/// </summary>
		internal static readonly IDictionary<string, string> XfToInternalTable;

		#endregion //Internal Properties

		#region Constructors

		/// <summary>
		/// Only stores the native view. No Forms element is attached until XamarinFormElement or
		/// SetSource is assigned.
		/// </summary>
		internal SeriesViewerMediator(TNative native)
		{
			this.NativeElement = native;
		}

		/// <summary>
		/// Static fields live per closed generic type, so this runs once for each TElement and
		/// TNative pair first used, each time filling fresh tables and calling Init.
		/// </summary>
		static SeriesViewerMediator()
		{
			SeriesViewerMediator<TElement, TNative>.NativeToInternalTable = new ConcurrentDictionary<string, string>();
			SeriesViewerMediator<TElement, TNative>.XfToInternalTable = new ConcurrentDictionary<string, string>();
			// Related names share one key so that an echo of any of them is caught. Pushing Forms
			// SubtitleFontSize sets the guard to SubtitleTextStyle; a native SubtitleFontSize or
			// SubtitleFontStyle notification raised during that push maps to the same key and is
			// ignored. IDictionary.Add throws on a duplicate key, which would fail type
			// initialization.
			SeriesViewerMediator<TElement, TNative>.NativeToInternalTable.Add("SubtitleFontFamily", "SubtitleTextStyle");
			SeriesViewerMediator<TElement, TNative>.XfToInternalTable.Add("SubtitleFontFamily", "SubtitleTextStyle");
			SeriesViewerMediator<TElement, TNative>.NativeToInternalTable.Add("SubtitleFontSize", "SubtitleTextStyle");
			SeriesViewerMediator<TElement, TNative>.XfToInternalTable.Add("SubtitleFontSize", "SubtitleTextStyle");
			SeriesViewerMediator<TElement, TNative>.NativeToInternalTable.Add("SubtitleFontStyle", "SubtitleTextStyle");
			SeriesViewerMediator<TElement, TNative>.XfToInternalTable.Add("SubtitleFontAttributes", "SubtitleTextStyle");
			// Both sync flags share one key, so while either one is being pushed, echoes of both
			// are suppressed.
			SeriesViewerMediator<TElement, TNative>.NativeToInternalTable.Add("SynchronizeVertically", "SyncSettings");
			SeriesViewerMediator<TElement, TNative>.XfToInternalTable.Add("SynchronizeVertically", "SyncSettings");
			SeriesViewerMediator<TElement, TNative>.NativeToInternalTable.Add("SynchronizeHorizontally", "SyncSettings");
			SeriesViewerMediator<TElement, TNative>.XfToInternalTable.Add("SynchronizeHorizontally", "SyncSettings");
			SeriesViewerMediator<TElement, TNative>.NativeToInternalTable.Add("TitleFontFamily", "TitleTextStyle");
			SeriesViewerMediator<TElement, TNative>.XfToInternalTable.Add("TitleFontFamily", "TitleTextStyle");
			SeriesViewerMediator<TElement, TNative>.NativeToInternalTable.Add("TitleFontSize", "TitleTextStyle");
			SeriesViewerMediator<TElement, TNative>.XfToInternalTable.Add("TitleFontSize", "TitleTextStyle");
			SeriesViewerMediator<TElement, TNative>.NativeToInternalTable.Add("TitleFontStyle", "TitleTextStyle");
			SeriesViewerMediator<TElement, TNative>.XfToInternalTable.Add("TitleFontAttributes", "TitleTextStyle");
			// Registration runs after the tables are filled, once per closed generic type.
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		#endregion //Constructors

		#region Public Methods

		/// <exclude/>
		void IDisposable.Dispose()
		{
			// Detaches by running the change logic with a null new element, which disposes the
			// series mediator and removes the event hooks and native links. Nothing happens if no
			// element was ever attached. The field keeps the old element, so during this teardown
			// XamarinFormElement still returns it.
			if (this._xamarinFormElement != null)
			{
				this.OnElementChanged(this._xamarinFormElement, null);
			}
		}

		/// <summary>
		/// IMediator exposes the Forms element as the source and the native view as the target.
		/// </summary>
		object IMediator.Source
		{
			get
			{
				return (object)this._xamarinFormElement;
			}
		}

		object IMediator.Target
		{
			get
			{
				return (object)this.NativeElement;
			}
		}

        #endregion //Public Methods

        #region Internal Properties

        /// <exclude/>
        internal TElement XamarinFormElement
        {
            get
            {
				return _xamarinFormElement;
            }
            set
            {
                // For a generic type parameter this is a reference comparison, so assigning the
                // same instance again does nothing.
                if (value != this._xamarinFormElement)
                {
                    TElement oldElement = this._xamarinFormElement;
                    // The field is set before OnElementChanged, so inside that call, and in any
                    // callback it triggers, XamarinFormElement already returns the new element.
                    this._xamarinFormElement = value;
                    try
                    {
                        // The series-removal callback needs the old element to decide which
                        // children to unparent. This field lends it for the length of the call,
                        // and the finally block clears it even if the call throws.
                        _previousXfElement = oldElement;
                        this.OnElementChanged(oldElement, value);
                    }
                    finally
                    {
                        _previousXfElement = null;
                    }
				}
            }
        }

        #endregion //Internal Properties

        #region Private Methods

        /// <summary>
        /// Builds the collection mediator for one Forms Series list and one native Series list. It
        /// returns null if either list is null; the element then has no series sync until the next
        /// element change.
        /// </summary>
        private CollectionMediator<Series, Infragistics.Controls.Charts.Series, Series> CreateSeriesMediator(IList<Series> source, IList<Infragistics.Controls.Charts.Series> target)
        {
            if (source == null || target == null)
            {
                return null;
            }

            // Four callbacks follow: one run on a Forms series that sets its Parent to the current
            // element, one run on a removed series that clears its Parent, and two converters
            // between Forms and native series objects.
            return new CollectionMediator<Series, Infragistics.Controls.Charts.Series, Series>(source, target, IsTwoWaySeriesMediator, (xf, native) =>
            { 
                var xfElement = xf as Element; 

                if(xfElement != null) 
                {
                    // XamarinFormElement is already the new element here, because the setter
                    // assigns the field before calling OnElementChanged.
                    xfElement.Parent = XamarinFormElement;
                }

                return xf; 
            }, (m) => 
                {
					var e = m as Element;

                    if(e != null)
                    {
						var parent = e.Parent;

                        // Only unparent a series still owned by the element being detached. During
                        // a swap that element is _previousXfElement; outside a swap, including
                        // Dispose, the check falls back to the current element. A series that
                        // already sits under another parent keeps it.
                        if(parent == (this._previousXfElement ?? this.XamarinFormElement))
                        {
                            e.Parent = null;
                        }
                    }
                }, (p) => 
                {
                    // Forms-to-native conversion; the cast throws if the result is not a native
                    // Series.
                    return (Infragistics.Controls.Charts.Series)WidgetUtilities.FromXfToNativeObject(p); 
                }, (n) => 
                { 
                    // Native-to-Forms conversion through the external object factory, passing null
                    // as its second argument. The cast throws if the wrapper is not a Forms
                    // Series.
                    return (Infragistics.XamarinForms.Controls.Charts.Series)ExternalObjectFactory.GetOrCreateXf((Infragistics.Controls.Charts.Series)n, null); 
                }
            );
        }

        /// <summary>
        /// Each ISeriesViewerImplementation member from here on is called by the Forms element once
        /// it has been given this mediator through InitializeImplementation. Each one forwards
        /// straight to the native view and keeps no state of its own.
        /// </summary>
        void ISeriesViewerImplementation.Flush()
        {
            this.NativeElement.Flush();
        }

        /// <summary>
        /// Window scale values come from the native view on every call; nothing is cached here.
        /// </summary>
        double ISeriesViewerImplementation.GetActualWindowScaleHorizontal()
        {
            return this.NativeElement.GetActualWindowScaleHorizontal();
        }

        double ISeriesViewerImplementation.GetActualWindowScaleVertical()
        {
            return this.NativeElement.GetActualWindowScaleVertical();
        }

        /// <summary>
        /// The native brush is converted in two steps, APIConverter.Convert and then
        /// XFAPIConverter.ConvertInternal. The property setters below apply the same two converters
        /// in the opposite order to go the other way.
        /// </summary>
        Infragistics.XamarinForms.Brush ISeriesViewerImplementation.GetMarkerBrushByIndex(int index)
        {
            return XFAPIConverter.ConvertInternal(APIConverter.Convert(this.NativeElement.GetMarkerBrushByIndex(index)));
        }

        Infragistics.XamarinForms.Brush ISeriesViewerImplementation.GetMarkerOutlineByIndex(int index)
        {
            return XFAPIConverter.ConvertInternal(APIConverter.Convert(this.NativeElement.GetMarkerOutlineByIndex(index)));
        }

        void ISeriesViewerImplementation.HideToolTip()
        {
            this.NativeElement.HideToolTip();
        }

        /// <summary>
        /// The zoom queries return the native view's answer at the moment of the call.
        /// </summary>
        bool ISeriesViewerImplementation.IsZoomingEnabled()
        {
            return this.NativeElement.IsZoomingEnabled();
        }

        bool ISeriesViewerImplementation.IsZoomingHorizontallyEnabled()
        {
            return this.NativeElement.IsZoomingHorizontallyEnabled();
        }

        bool ISeriesViewerImplementation.IsZoomingVerticallyEnabled()
        {
            return this.NativeElement.IsZoomingVerticallyEnabled();
        }

        /// <summary>
        /// The Notify methods pass the source object, index and items through untouched; indices
        /// belong to the caller and are not checked here.
        /// </summary>
        void ISeriesViewerImplementation.NotifyClearItems(object source_)
        {
            this.NativeElement.NotifyClearItems(source_);
        }

        void ISeriesViewerImplementation.NotifyInsertItem(object source_, int index, object newItem)
        {
            this.NativeElement.NotifyInsertItem(source_, index, newItem);
        }

        void ISeriesViewerImplementation.NotifyRemoveItem(object source_, int index, object oldItem)
        {
            this.NativeElement.NotifyRemoveItem(source_, index, oldItem);
        }

        void ISeriesViewerImplementation.NotifySetItem(object source_, int index, object oldItem, object newItem)
        {
            this.NativeElement.NotifySetItem(source_, index, oldItem, newItem);
        }

        /// <summary>
        /// Resets zoom on the native view only; the Forms WindowRect is not written here.
        /// </summary>
        void ISeriesViewerImplementation.ResetZoom()
        {
            this.NativeElement.ResetZoom();
        }

        bool ISeriesViewerImplementation.ShouldAddAutoMargins()
        {
            return this.NativeElement.ShouldAddAutoMargins();
        }

        bool ISeriesViewerImplementation.UseFixedAspectZoom()
        {
            return this.NativeElement.UseFixedAspectZoom();
        }

        /// <exclude/>
        protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
        {
            // Teardown comes first: the old series mediator is disposed before any link changes,
            // so it stops syncing lists that are about to be reassigned.
            if (this._seriesMediator != null)
            {
                this._seriesMediator.Dispose();
                this._seriesMediator = null;
            }

            // The old element's link is cleared only if it still points at this native view. If
            // another mediator has since taken the element, that link is left alone.
            if (oldElement != null && oldElement.ConcreteObject == this.NativeElement)
            {
                oldElement.ConcreteObject = null;
            }

            if (newElement != null)
            {
                newElement.ConcreteObject = this.NativeElement;
            }

            // Assigned unconditionally, so with a null new element the native side's
            // back-reference to the Forms element is cleared.
            this.NativeElement.Implementation.XfExternalObject = newElement;

            // The old element is handed a null implementation before the new one is handed this
            // mediator, which then serves the ISeriesViewerImplementation calls above.
            if (oldElement != null)
            {
                oldElement.InitializeImplementation(null);
            }

            if (newElement != null)
            {
                newElement.InitializeImplementation(this);
            }

            if (newElement != null)
            {
                // Created only after the new element is linked, so the Parent callback sees the
                // right XamarinFormElement. The result may be null if either Series list is null.
                this._seriesMediator = this.CreateSeriesMediator(newElement.Series, this.NativeElement.Series);
            }

            if (newElement != null)
            {
                var mediator = this._seriesMediator;

                if (mediator != null)
                {
                    // Pushes the Forms Series list into the native list once, so the native chart
                    // holds the element's series before any property replay.
                    mediator.UpdateFromSource();
                }
            }

            // Handlers are removed only for a real old element; on the first attach there is
            // nothing to remove. The native unsubscription is tied to the old element in the same
            // way, matching the subscription made when that element was attached.
            if (oldElement != null)
            {
                oldElement.PropertyChanged -= this.OnElementPropertyChanged; 
            }

            if (oldElement != null && this.NativeElement != null)
            {
                this.NativeElement.PropertyChanged -= this.OnNativePropertyChanged;
            }
                    
            if (newElement != null)
            {
				// Replays every property that already has a value, calling the string overload
				// directly so that the translation guard is bypassed. The names are copied into a
				// new list first, so the loop walks a snapshot. Replay runs before either
				// PropertyChanged subscription, so native notifications it provokes do not come
				// back through the handlers.
				foreach (var p in new List<string>(newElement.GetPropertiesWithValues()))
                {
                    this.OnElementPropertyChanged(p);
                }
            }

            if (newElement != null)
            {
                // Subscriptions are added only after replay. From here on, Forms and native
                // changes go through the guarded event handlers.
                newElement.PropertyChanged += this.OnElementPropertyChanged; 
            }

            if (newElement != null && this.NativeElement != null)
            {
                this.NativeElement.PropertyChanged += this.OnNativePropertyChanged;
            }

            // Handles legend unhooking, and native cleanup when there is no new element.
            this.OnElementChangedImpl(oldElement, newElement);

            if (newElement != null)
            {
                // Runs the native-to-Forms hook once, with an empty name, after everything is
                // wired. The base hook does nothing, so only an override reacts.
                this.OnNativePropertyChanged("");
            }
        }

        /// <summary>
        /// Unhooks the old element's legend. When detaching with no new element, it clears the
        /// native legend and, for a DataChartView, its series and axes. Hooking a legend for a new
        /// element is done by the Legend replay, not here.
        /// </summary>
        void OnElementChangedImpl(TElement oldElement, TElement newElement)
        {
            if (oldElement != null && oldElement.Legend != null)
            {
                oldElement.Legend.NativeLegendProvided -= this.Legend_NativeLegendProvided;
            }

            // Runs only on full detachment; a swap to another element leaves the native legend,
            // series and axes as they are at this point.
            if (newElement == null && this.NativeElement != null)
            {
                this.NativeElement.Legend = null;
                var mv = this.NativeElement as DataChartView;

                if(mv != null)
                {
                    mv.Series.Clear();
                    mv.Axes.Clear();
                }
            }
        }

        /// <summary>
        /// Guarded entry for Forms PropertyChanged events, ignored while no element is attached.
        /// The name is translated through XfToInternalTable, and the push is skipped when that key
        /// equals the one already in progress, so a Forms echo of a native-driven change is not
        /// pushed back.
        /// </summary>
        void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.XamarinFormElement == null)
            {
                return;
            }

            // A null name becomes empty for the lookup. TryGetValue writes null into the out
            // variable when it fails, so on a miss the original name is restored; an unmapped name
            // such as Title acts as its own key.
            string actualPropertyKey = e.PropertyName ?? "";
            if (SeriesViewerMediator<TElement, TNative>.XfToInternalTable.Count > 0)
            {
                if (!SeriesViewerMediator<TElement, TNative>.XfToInternalTable.TryGetValue(actualPropertyKey, out actualPropertyKey))
                {
                    actualPropertyKey = e.PropertyName;
                }
            }

            if (actualPropertyKey == this._currentInternalPropertyChanged)
            {
                return;
            }

            // The previous key is saved and restored in finally, so nested pushes of different
            // properties work and the guard resets even if a setter throws. Example: a Forms Title
            // change sets the key to Title; the native setter then raises Title, and the native
            // handler compares Title with Title and returns.
            string oldProperty = this._currentInternalPropertyChanged;
            this._currentInternalPropertyChanged = actualPropertyKey;

            try
            {
                this.OnElementPropertyChanged(e.PropertyName);
            }
            finally
            {
                this._currentInternalPropertyChanged = oldProperty;
            }
        }

        /// <summary>
        /// Second pass after the value switch. For Legend, it keeps NativeLegendProvided hooked on
        /// exactly the current legend. The previous legend is held through a weak reference stored
        /// on the element, so this hook alone does not keep it alive.
        /// </summary>
        void OnElementPropertyChangedImpl(string propertyName)
        {
            switch (propertyName)
            {
                case "Legend":
                {
					// Unhook the legend recorded last time if it is still alive; a legend that has
					// been collected needs no unhooking.
					if (this.XamarinFormElement.PreviousLegend != null && 
                        this.XamarinFormElement.PreviousLegend.TryGetTarget(out var previousValue))
                    {
                        previousValue.NativeLegendProvided -= this.Legend_NativeLegendProvided;
                    }

                    // A null new legend leaves nothing hooked. Otherwise the legend is recorded
                    // and its native object is listened for, which Legend_NativeLegendProvided
                    // then assigns to the native view.
                    if (this.XamarinFormElement.Legend != null)
                    {
                        this.XamarinFormElement.PreviousLegend = new WeakReference<LegendBase>(this.XamarinFormElement.Legend);
                        this.XamarinFormElement.Legend.NativeLegendProvided += this.Legend_NativeLegendProvided;
                    }
                    break;
                }
            }
        }

        /// <exclude/>
        internal virtual void OnElementPropertyChanged(string propertyName)
        {
            // Copies one Forms property to the native view by name; a name not listed does nothing
            // here. Plain values are assigned as they are. Brushes, points and rects go through
            // XFAPIConverter.ConvertInternal and then APIConverter.Convert. Enums are cast by
            // numeric value, and font attributes go through PlatformAPIConverter.ToTypefaceStyle.
            // It reads XamarinFormElement, so it must only run while an element is attached, as in
            // the replay and the guarded handler.
            switch (propertyName)
            {
                case "AnimateSeriesWhenAxisRangeChanges":
                    this.NativeElement.AnimateSeriesWhenAxisRangeChanges = this.XamarinFormElement.AnimateSeriesWhenAxisRangeChanges; 
                    break;
                case "AutoMarginHeight":
                    this.NativeElement.AutoMarginHeight = this.XamarinFormElement.AutoMarginHeight; 
                    break;
                case "AutoMarginWidth":
                    this.NativeElement.AutoMarginWidth = this.XamarinFormElement.AutoMarginWidth; 
                    break;
                case "BottomMargin":
                    this.NativeElement.BottomMargin = this.XamarinFormElement.BottomMargin; 
                    break;
                case "ContentHitTestMode":
                    // An enum cast between types maps by underlying value, so the Forms and native
                    // enums must keep members with matching numbers; a value with no native member
                    // passes through unnamed.
                    this.NativeElement.ContentHitTestMode = (global::Infragistics.Controls.Charts.ChartHitTestMode)this.XamarinFormElement.ContentHitTestMode; 
                    break;
                case "CrosshairPoint":
                    this.NativeElement.CrosshairPoint = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.CrosshairPoint)); 
                    break;
                case "CrosshairVisibility":
                    this.NativeElement.CrosshairVisibility = this.XamarinFormElement.CrosshairVisibility; 
                    break;
                case "DefaultInteraction":
                    this.NativeElement.DefaultInteraction = (global::Infragistics.Controls.InteractionState)this.XamarinFormElement.DefaultInteraction; 
                    break;
                case "HighlightingTransitionDuration":
                    this.NativeElement.HighlightingTransitionDuration = this.XamarinFormElement.HighlightingTransitionDuration; 
                    break;
                case "InteractionPixelScalingRatio":
                    this.NativeElement.InteractionPixelScalingRatio = this.XamarinFormElement.InteractionPixelScalingRatio; 
                    break;
                case "IsAntiAliasingEnabledDuringInteraction":
                    this.NativeElement.IsAntiAliasingEnabledDuringInteraction = this.XamarinFormElement.IsAntiAliasingEnabledDuringInteraction; 
                    break;
                case "IsSurfaceInteractionDisabled":
                    this.NativeElement.IsSurfaceInteractionDisabled = this.XamarinFormElement.IsSurfaceInteractionDisabled; 
                    break;
                case "LeftMargin":
                    this.NativeElement.LeftMargin = this.XamarinFormElement.LeftMargin; 
                    break;
                case "Legend":
                    // Sets whatever native object the legend maps to at this moment. If the legend
                    // supplies its native object later, Legend_NativeLegendProvided assigns it
                    // then.
                    this.NativeElement.Legend = (Infragistics.Controls.Charts.LegendBase)WidgetUtilities.FromXfToNativeObject(this.XamarinFormElement.Legend); 
                    break;
                case "PixelScalingRatio":
                    this.NativeElement.PixelScalingRatio = this.XamarinFormElement.PixelScalingRatio; 
                    break;
                case "PlotAreaBackground":
                    this.NativeElement.PlotAreaBackground = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.PlotAreaBackground)); 
                    break;
                case "PreviewRect":
                    this.NativeElement.PreviewRect = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.PreviewRect)); 
                    break;
                case "RightButtonDefaultInteraction":
                    this.NativeElement.RightButtonDefaultInteraction = (global::Infragistics.Controls.InteractionState)this.XamarinFormElement.RightButtonDefaultInteraction; 
                    break;
                case "RightMargin":
                    this.NativeElement.RightMargin = this.XamarinFormElement.RightMargin; 
                    break;
                case "Subtitle":
                    this.NativeElement.Subtitle = this.XamarinFormElement.Subtitle; 
                    break;
                case "SubtitleBottomMargin":
                    this.NativeElement.SubtitleBottomMargin = this.XamarinFormElement.SubtitleBottomMargin; 
                    break;
                case "SubtitleHorizontalAlignment":
                    this.NativeElement.SubtitleHorizontalAlignment = this.XamarinFormElement.SubtitleHorizontalAlignment; 
                    break;
                case "SubtitleLeftMargin":
                    this.NativeElement.SubtitleLeftMargin = this.XamarinFormElement.SubtitleLeftMargin; 
                    break;
                case "SubtitleRightMargin":
                    this.NativeElement.SubtitleRightMargin = this.XamarinFormElement.SubtitleRightMargin; 
                    break;
                case "SubtitleTextColor":
                    this.NativeElement.SubtitleTextColor = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.SubtitleTextColor)); 
                    break;
                case "SubtitleFontFamily":
                    // Font family and size are assigned directly. Family, size and attributes
                    // share one guard key in both tables, so a push of any one of them blocks
                    // echoes of all three.
                    this.NativeElement.SubtitleFontFamily = this.XamarinFormElement.SubtitleFontFamily; 
                    break;
                case "SubtitleFontSize":
                    this.NativeElement.SubtitleFontSize = this.XamarinFormElement.SubtitleFontSize; 
                    break;
                case "SubtitleFontAttributes":
                    // Forms FontAttributes become the native font style. The native property is
                    // SubtitleFontStyle, which NativeToInternalTable maps to the same
                    // SubtitleTextStyle key, so a native notification under that name during this
                    // push is ignored.
                    this.NativeElement.SubtitleFontStyle = PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.SubtitleFontAttributes); 
                    break;
                case "SubtitleTopMargin":
                    this.NativeElement.SubtitleTopMargin = this.XamarinFormElement.SubtitleTopMargin; 
                    break;
                case "SurfaceUsage":
                    this.NativeElement.SurfaceUsage = (global::Infragistics.Controls.Charts.ViewerSurfaceUsage)this.XamarinFormElement.SurfaceUsage; 
                    break;
                case "SyncChannel":
                    this.NativeElement.SyncChannel = this.XamarinFormElement.SyncChannel; 
                    break;
                case "SynchronizeVertically":
                    this.NativeElement.SynchronizeVertically = this.XamarinFormElement.SynchronizeVertically; 
                    break;
                case "SynchronizeHorizontally":
                    this.NativeElement.SynchronizeHorizontally = this.XamarinFormElement.SynchronizeHorizontally; 
                    break;
                case "Title":
                    this.NativeElement.Title = this.XamarinFormElement.Title; 
                    break;
                case "TitleBottomMargin":
                    this.NativeElement.TitleBottomMargin = this.XamarinFormElement.TitleBottomMargin; 
                    break;
                case "TitleHorizontalAlignment":
                    this.NativeElement.TitleHorizontalAlignment = this.XamarinFormElement.TitleHorizontalAlignment; 
                    break;
                case "TitleLeftMargin":
                    this.NativeElement.TitleLeftMargin = this.XamarinFormElement.TitleLeftMargin; 
                    break;
                case "TitleRightMargin":
                    this.NativeElement.TitleRightMargin = this.XamarinFormElement.TitleRightMargin; 
                    break;
                case "TitleTextColor":
                    this.NativeElement.TitleTextColor = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.TitleTextColor)); 
                    break;
                case "TitleFontFamily":
                    this.NativeElement.TitleFontFamily = this.XamarinFormElement.TitleFontFamily; 
                    break;
                case "TitleFontSize":
                    this.NativeElement.TitleFontSize = this.XamarinFormElement.TitleFontSize; 
                    break;
                case "TitleFontAttributes":
                    // Same conversion as the subtitle, with TitleFontStyle folded onto the
                    // TitleTextStyle key.
                    this.NativeElement.TitleFontStyle = PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.TitleFontAttributes); 
                    break;
                case "TitleTopMargin":
                    this.NativeElement.TitleTopMargin = this.XamarinFormElement.TitleTopMargin; 
                    break;
                case "ToolTipBackgroundColor":
                    this.NativeElement.ToolTipBackgroundColor = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.ToolTipBackgroundColor)); 
                    break;
                case "ToolTipBorderColor":
                    this.NativeElement.ToolTipBorderColor = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.ToolTipBorderColor)); 
                    break;
                case "ToolTipBorderThickness":
                    this.NativeElement.ToolTipBorderThickness = this.XamarinFormElement.ToolTipBorderThickness; 
                    break;
                case "TopMargin":
                    this.NativeElement.TopMargin = this.XamarinFormElement.TopMargin; 
                    break;
                case "WindowPositionHorizontal":
                    this.NativeElement.WindowPositionHorizontal = this.XamarinFormElement.WindowPositionHorizontal; 
                    break;
                case "WindowPositionVertical":
                    this.NativeElement.WindowPositionVertical = this.XamarinFormElement.WindowPositionVertical; 
                    break;
                case "WindowRect":
                    this.NativeElement.WindowRect = APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.WindowRect)); 
                    break;
                case "WindowRectMinWidth":
                    this.NativeElement.WindowRectMinWidth = this.XamarinFormElement.WindowRectMinWidth; 
                    break;
                case "WindowResponse":
                    this.NativeElement.WindowResponse = (global::Infragistics.Controls.Charts.WindowResponse)this.XamarinFormElement.WindowResponse; 
                    break;
            }

            // Runs for every name, including names the switch above ignored; only Legend has extra
            // work there.
            OnElementPropertyChangedImpl(propertyName);
        }

        /// <summary>
        /// Copies a native change back to the Forms element; the viewer base has no output property, the data chart does.
        /// </summary>
        internal virtual void OnNativePropertyChanged(string propertyName)
        {
        }

        /// <summary>
        /// Guarded entry for native PropertyChanged events. It mirrors the Forms handler but uses
        /// NativeToInternalTable and shares _currentInternalPropertyChanged with it. So a native
        /// change caused by a Forms push of the same key is dropped, and the reverse also holds.
        /// </summary>
        void OnNativePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.XamarinFormElement == null)
            {
                return;
            }

            // Same miss handling as on the Forms side: a failed TryGetValue nulls the out
            // variable, so the raw name is restored.
            string actualPropertyKey = e.PropertyName ?? "";
            if (SeriesViewerMediator<TElement, TNative>.NativeToInternalTable.Count > 0)
            {
                if (!SeriesViewerMediator<TElement, TNative>.NativeToInternalTable.TryGetValue(actualPropertyKey, out actualPropertyKey))
                {
                    actualPropertyKey = e.PropertyName;
                }
            }

            if (actualPropertyKey == this._currentInternalPropertyChanged)
            {
                return;
            }

            string oldProperty = this._currentInternalPropertyChanged;
            this._currentInternalPropertyChanged = actualPropertyKey;

            try
            {
                // Dispatches to the virtual hook, which is empty in this class.
                this.OnNativePropertyChanged(e.PropertyName);
            }
            finally
            {
                this._currentInternalPropertyChanged = oldProperty;
            }
        }

        /// <summary>
        /// Attaching through IXFMediator goes through the property, so OnElementChanged runs. A
        /// source that is not a TElement throws InvalidCastException, while null detaches.
        /// </summary>
        void IXFMediator.SetSource(object newSource)
        {
			XamarinFormElement = (TElement)newSource;
        }


        /// <summary>
        /// Converts the native arguments to their Forms type and raises the event with this
        /// mediator as sender. This handler is subscribed only while the Forms delegate is
        /// non-null, so the delegate is set whenever it runs.
        /// </summary>
        private void OnNativeElement_ActualWindowRectChanged(object sender, Infragistics.Controls.RectChangedEventArgs e)
        {
            var convertedArgs = (RectChangedEventArgs)WidgetUtilities.FromNativeToXfObject(e);
			this._actualWindowRectChanged(this, convertedArgs);
        }

        private RectChangedEventHandler _actualWindowRectChanged;
        event RectChangedEventHandler ISeriesViewerImplementation.ActualWindowRectChanged
        {
            // The native event is subscribed only when the first Forms handler arrives, that is,
            // when the delegate goes from null to non-null. The remove side unsubscribes when the
            // last handler leaves, so the native view holds at most one subscription per event.
            // Removing a handler that was never added changes nothing.
            add
            {
                var oldValue = this._actualWindowRectChanged;
                this._actualWindowRectChanged += value;
                if(this._actualWindowRectChanged != null && oldValue == null)
                {
                    this.NativeElement.ActualWindowRectChanged += this.OnNativeElement_ActualWindowRectChanged;
                }
            }
            remove
            {
                var oldValue = this._actualWindowRectChanged;
                this._actualWindowRectChanged -= value;
                if (this._actualWindowRectChanged == null && oldValue != null)
                {
                    this.NativeElement.ActualWindowRectChanged -= this.OnNativeElement_ActualWindowRectChanged;
                }
            }
        }


        /// <summary>
        /// Screen rect arguments are converted to the Forms type before being raised with this
        /// mediator as sender.
        /// </summary>
        private void OnNativeElement_GridAreaRectChanged(object sender, Infragistics.Controls.ScreenRectChangedEventArgs e)
        {
            var convertedArgs = (ScreenRectChangedEventArgs)WidgetUtilities.FromNativeToXfObject(e);
            this._gridAreaRectChanged(this, convertedArgs);
        }

        private ScreenRectChangedEventHandler _gridAreaRectChanged;
        /// <summary>
        /// Same first-add and last-remove subscription pattern as ActualWindowRectChanged.
        /// </summary>
        event ScreenRectChangedEventHandler ISeriesViewerImplementation.GridAreaRectChanged
        {
            add
            {
                var oldValue = this._gridAreaRectChanged;
                this._gridAreaRectChanged += value;
                if (this._gridAreaRectChanged != null && oldValue == null)
                {
                    this.NativeElement.GridAreaRectChanged += this.OnNativeElement_GridAreaRectChanged;
                }
            }
            remove
            {
                var oldValue = this._gridAreaRectChanged;
                this._gridAreaRectChanged -= value;
                if (this._gridAreaRectChanged == null && oldValue != null)
                {
                    this.NativeElement.GridAreaRectChanged -= this.OnNativeElement_GridAreaRectChanged;
                }
            }
        }


        /// <summary>
        /// Plain EventArgs needs no conversion and is forwarded as it is.
        /// </summary>
        private void OnNativeElement_RefreshCompleted(object sender, EventArgs e)
        {
            var convertedArgs = (EventArgs)e;
            this._refreshCompleted(this, convertedArgs);
        }

        private RefreshCompletedEventHandler _refreshCompleted;
        /// <summary>
        /// Subscribes the native RefreshCompleted only while at least one Forms handler is
        /// attached.
        /// </summary>
        event RefreshCompletedEventHandler ISeriesViewerImplementation.RefreshCompleted
        {
            add
            {
                var oldValue = this._refreshCompleted;
                this._refreshCompleted += value;
                if (this._refreshCompleted != null && oldValue == null)
                {
                    this.NativeElement.RefreshCompleted += this.OnNativeElement_RefreshCompleted;
                }
            }
            remove
            {
                var oldValue = this._refreshCompleted;
                this._refreshCompleted -= value;
                if (this._refreshCompleted == null && oldValue != null)
                {
                    this.NativeElement.RefreshCompleted -= this.OnNativeElement_RefreshCompleted;
                }
            }
        }


        /// <summary>
        /// Cursor arguments are converted to the Forms ChartCursorEventArgs before being raised.
        /// </summary>
        private void OnNativeElement_SeriesCursorPointerMoved(object sender, Infragistics.Controls.Charts.ChartCursorEventArgs e)
        {
            var convertedArgs = (ChartCursorEventArgs)WidgetUtilities.FromNativeToXfObject(e);
            this._seriesCursorPointerMoved(this, convertedArgs);
        }

        private DataChartCursorEventHandler _seriesCursorPointerMoved;
        event DataChartCursorEventHandler ISeriesViewerImplementation.SeriesCursorPointerMoved
        {
            add
            {
                var oldValue = this._seriesCursorPointerMoved;
                this._seriesCursorPointerMoved += value;
                if (this._seriesCursorPointerMoved != null && oldValue == null)
                {
                    this.NativeElement.SeriesCursorPointerMoved += this.OnNativeElement_SeriesCursorPointerMoved;
                }
            }
            remove
            {
                var oldValue = this._seriesCursorPointerMoved;
                this._seriesCursorPointerMoved -= value;
                if (this._seriesCursorPointerMoved == null && oldValue != null)
                {
                    this.NativeElement.SeriesCursorPointerMoved -= this.OnNativeElement_SeriesCursorPointerMoved;
                }
            }
        }


        /// <summary>
        /// The pointer events (entered, exited, moved, pressed, released) share one shape: the
        /// native DataChartPointerEventArgs is converted and raised with this mediator as sender.
        /// </summary>
        private void OnNativeElement_SeriesPointerEntered(object sender, Infragistics.Controls.Charts.DataChartPointerEventArgs e)
        {
            var convertedArgs = (DataChartPointerEventArgs)WidgetUtilities.FromNativeToXfObject(e);
            this._seriesPointerEntered(this, convertedArgs);
        }

        private DataChartPointerEventHandler _seriesPointerEntered;
        event DataChartPointerEventHandler ISeriesViewerImplementation.SeriesPointerEntered
        {
            add
            {
                var oldValue = this._seriesPointerEntered;
                this._seriesPointerEntered += value;
                if (this._seriesPointerEntered != null && oldValue == null)
                {
                    this.NativeElement.SeriesPointerEntered += this.OnNativeElement_SeriesPointerEntered;
                }
            }
            remove
            {
                var oldValue = this._seriesPointerEntered;
                this._seriesPointerEntered -= value;
                if (this._seriesPointerEntered == null && oldValue != null)
                {
                    this.NativeElement.SeriesPointerEntered -= this.OnNativeElement_SeriesPointerEntered;
                }
            }
        }


        /// <summary>
        /// Raised only while a Forms handler is attached, as with the other pointer events.
        /// </summary>
        private void OnNativeElement_SeriesPointerExited(object sender, Infragistics.Controls.Charts.DataChartPointerEventArgs e)
        {
            var convertedArgs = (DataChartPointerEventArgs)WidgetUtilities.FromNativeToXfObject(e);
            this._seriesPointerExited(this, convertedArgs);
        }

        private DataChartPointerEventHandler _seriesPointerExited;
        event DataChartPointerEventHandler ISeriesViewerImplementation.SeriesPointerExited
        {
            add
            {
                var oldValue = this._seriesPointerExited;
                this._seriesPointerExited += value;
                if (this._seriesPointerExited != null && oldValue == null)
                {
                    this.NativeElement.SeriesPointerExited += this.OnNativeElement_SeriesPointerExited;
                }
            }
            remove
            {
                var oldValue = this._seriesPointerExited;
                this._seriesPointerExited -= value;
                if (this._seriesPointerExited == null && oldValue != null)
                {
                    this.NativeElement.SeriesPointerExited -= this.OnNativeElement_SeriesPointerExited;
                }
            }
        }


        /// <summary>
        /// Pointer-move arguments are converted per event, so each native move produces one Forms
        /// event.
        /// </summary>
        private void OnNativeElement_SeriesPointerMoved(object sender, Infragistics.Controls.Charts.DataChartPointerEventArgs e)
        {
            var convertedArgs = (DataChartPointerEventArgs)WidgetUtilities.FromNativeToXfObject(e);
            this._seriesPointerMoved(this, convertedArgs);
        }

        private DataChartPointerEventHandler _seriesPointerMoved;
        event DataChartPointerEventHandler ISeriesViewerImplementation.SeriesPointerMoved
        {
            add
            {
                var oldValue = this._seriesPointerMoved;
                this._seriesPointerMoved += value;
                if (this._seriesPointerMoved != null && oldValue == null)
                {
                    this.NativeElement.SeriesPointerMoved += this.OnNativeElement_SeriesPointerMoved;
                }
            }
            remove
            {
                var oldValue = this._seriesPointerMoved;
                this._seriesPointerMoved -= value;
                if (this._seriesPointerMoved == null && oldValue != null)
                {
                    this.NativeElement.SeriesPointerMoved -= this.OnNativeElement_SeriesPointerMoved;
                }
            }
        }


        /// <summary>
        /// Pointer-press arguments go through the same native-to-Forms conversion as the other
        /// pointer events.
        /// </summary>
        private void OnNativeElement_SeriesPointerPressed(object sender, Infragistics.Controls.Charts.DataChartPointerEventArgs e)
        {
            var convertedArgs = (DataChartPointerEventArgs)WidgetUtilities.FromNativeToXfObject(e);
            this._seriesPointerPressed(this, convertedArgs);
        }

        private DataChartPointerEventHandler _seriesPointerPressed;
        event DataChartPointerEventHandler ISeriesViewerImplementation.SeriesPointerPressed
        {
            add
            {
                var oldValue = this._seriesPointerPressed;
                this._seriesPointerPressed += value;
                if (this._seriesPointerPressed != null && oldValue == null)
                {
                    this.NativeElement.SeriesPointerPressed += this.OnNativeElement_SeriesPointerPressed;
                }
            }
            remove
            {
                var oldValue = this._seriesPointerPressed;
                this._seriesPointerPressed -= value;
                if (this._seriesPointerPressed == null && oldValue != null)
                {
                    this.NativeElement.SeriesPointerPressed -= this.OnNativeElement_SeriesPointerPressed;
                }
            }
        }


        /// <summary>
        /// Pointer-release arguments go through the same native-to-Forms conversion as the other
        /// pointer events.
        /// </summary>
        private void OnNativeElement_SeriesPointerReleased(object sender, Infragistics.Controls.Charts.DataChartPointerEventArgs e)
        {
            var convertedArgs = (DataChartPointerEventArgs)WidgetUtilities.FromNativeToXfObject(e);
            this._seriesPointerReleased(this, convertedArgs);
        }

        private DataChartPointerEventHandler _seriesPointerReleased;
        event DataChartPointerEventHandler ISeriesViewerImplementation.SeriesPointerReleased
        {
            add
            {
                var oldValue = this._seriesPointerReleased;
                this._seriesPointerReleased += value;
                if (this._seriesPointerReleased != null && oldValue == null)
                {
                    this.NativeElement.SeriesPointerReleased += this.OnNativeElement_SeriesPointerReleased;
                }
            }
            remove
            {
                var oldValue = this._seriesPointerReleased;
                this._seriesPointerReleased -= value;
                if (this._seriesPointerReleased == null && oldValue != null)
                {
                    this.NativeElement.SeriesPointerReleased -= this.OnNativeElement_SeriesPointerReleased;
                }
            }
        }


        /// <summary>
        /// Window rect changes are converted and raised like ActualWindowRectChanged, but come from
        /// the native WindowRectChanged event.
        /// </summary>
        private void OnNativeElement_WindowRectChanged(object sender, Infragistics.Controls.RectChangedEventArgs e)
        {
            var convertedArgs = (RectChangedEventArgs)WidgetUtilities.FromNativeToXfObject(e);
            this._windowRectChanged(this, convertedArgs);
        }

        private RectChangedEventHandler _windowRectChanged;
        event RectChangedEventHandler ISeriesViewerImplementation.WindowRectChanged
        {
            add
            {
                var oldValue = this._windowRectChanged;
                this._windowRectChanged += value;
                if (this._windowRectChanged != null && oldValue == null)
                {
                    this.NativeElement.WindowRectChanged += this.OnNativeElement_WindowRectChanged;
                }
            }
            remove
            {
                var oldValue = this._windowRectChanged;
                this._windowRectChanged -= value;
                if (this._windowRectChanged == null && oldValue != null)
                {
                    this.NativeElement.WindowRectChanged -= this.OnNativeElement_WindowRectChanged;
                }
            }
        }


        #endregion //Private Methods

        /// <summary>
        /// Invoked when the current Forms legend supplies its native object; it assigns that object
        /// to the native view, replacing the value set by the Legend property case. It is hooked
        /// only on the legend named by the element's Legend, through OnElementPropertyChangedImpl.
        /// </summary>
        private void Legend_NativeLegendProvided(object sender, object nativeElement)
        {
            this.NativeElement.Legend = (Infragistics.Controls.Charts.LegendBase)nativeElement;
        }
    }
}
