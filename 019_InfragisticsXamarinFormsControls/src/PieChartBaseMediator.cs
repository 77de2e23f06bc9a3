/*
 * Bridges a Xamarin.Forms pie chart element (TElement) to a native pie chart view (TNative) that
 * does the actual drawing. Attaching an element through XamarinFormElement or
 * IXFMediator.SetSource runs OnElementChanged, which links both objects, builds synchronizers for
 * five collection pairs, replays each XF property that has a value onto the native view,
 * subscribes to PropertyChanged on both sides and then reads back native-owned values. After that,
 * XF property changes flow to the native view through the switch in
 * OnElementPropertyChanged(string), while native SelectedItem and ActualPixelScalingRatio changes
 * flow back through SetValueFromRenderer. The field _currentInternalPropertyChanged and two static
 * name tables stop a change from echoing back and forth. Native events are re-raised with XF
 * argument types, and each native event is subscribed only while at least one XF handler exists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using Infragistics.Collections;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Text;
using Infragistics.Controls.Maps;
using Infragistics.Controls.Primitives;
using Infragistics.Portable.Charts.VisualData;
using Infragistics.Portable.Primitives;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Text;
using Infragistics.Windows.Licensing;
using InfragisticsWP = Infragistics.Controls;
using Charting = Infragistics.Controls.Charts;
// XF:BEGIN
using XF = Xamarin.Forms;

using Infragistics.XamarinForms.Controls.DataVisualization;
using XFRuntime = Infragistics.Portable.Runtime;
using Infragistics.Controls.Charts;
using Infragistics.XamarinForms.Controls;
// XF:END
namespace Infragistics.XamarinForms.Controls.Charts
{
    // XF:BEGIN

    internal class PieChartBaseMediator<TElement, TNative> : XFRuntime.IMediator, IDisposable, XFRuntime.IXFMediator, IPieChartBaseImplementation where TElement : PieChartBase where TNative : Charting.PieChartViewBase
    // XF:END
    {
        #region Constructor
        /// <summary>
        /// The native view is fixed for the mediator's lifetime because the field is readonly. The
        /// XF element is attached later through XamarinFormElement or IXFMediator.SetSource, and
        /// both property-change handlers return early while it is null.
        /// </summary>
        internal PieChartBaseMediator(TNative native)
        {
            this.NativeElement = native;
        }
        #endregion // Constructor

        #region CollectionSynchronizer dogfood

        /// <summary>
        /// Each flag is handed to the matching Create method as the third constructor argument of
        /// its synchronizer. All five start true and nothing in this class changes them.
        /// </summary>
        private bool IsTwoWayBrushesMediator = true;
        private bool IsTwoWayExplodedSlicesMediator = true;
        private bool IsTwoWayOutlinesMediator = true;
        private bool IsTwoWaySelectedItemsMediator = true;
        private bool IsTwoWaySelectedSlicesMediator = true;
        #endregion // CollectionSynchronizer dogfood
        #region Members
        // XF:BEGIN
        private CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> _brushesMediator;
        /// <summary>
        /// _brushesMediator above and these four fields each keep one XF collection in step with
        /// its native counterpart. OnElementChanged disposes and recreates them, and the collection
        /// cases of the switch pass them by ref so the factory can replace them. Any of them is
        /// null when either side of its pair was null.
        /// </summary>
        private CollectionSynchronizer<int> _explodedSlicesMediator;
        private CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> _outlinesMediator;
        /// <summary>
        /// Holds the outgoing element only while OnElementChanged runs from the XamarinFormElement
        /// setter. The setter clears it in a finally block, so code reached from that call can see
        /// what is being replaced.
        /// </summary>
        internal TElement _previousXfElement;
        private CollectionSynchronizer<object> _selectedItemsMediator;
        private CollectionSynchronizer<int> _selectedSlicesMediator;
        /// <summary>
        /// The attached XF element: null before the first attach and after a detach. Only assigning
        /// through XamarinFormElement triggers rewiring; writing this field directly does not.
        /// </summary>
        private TElement _xamarinFormElement;
        /// <summary>
        /// Each handler field holds the XF subscribers of one interface event. The matching native
        /// event is hooked only while its field is non-null; see the add and remove accessors
        /// further down.
        /// </summary>
        private PieChartFormatLabelEventHandler _formatLabel;
        private PieChartFormatLabelEventHandler _formatLegendLabel;
        private LabelClickEventHandler _labelClick;
        private SelectedItemChangedEventHandler _selectedItemChanged;
        private SelectedItemChangingEventHandler _selectedItemChanging;
        private SelectedItemsChangedEventHandler _selectedItemsChanged;
        private SelectedItemsChangingEventHandler _selectedItemsChanging;
        private SliceClickEventHandler _sliceClick;
        // XF:END
        internal readonly TNative NativeElement;
        #endregion // Members

        #region NativeToInternalTable
        // XF:BEGIN
        internal static readonly System.Collections.Generic.IDictionary<string, string> NativeToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();
        /// <summary>
        /// Both tables map a property name to the group it belongs to. NativeToInternalTable holds
        /// names raised by the native view, and this table holds names raised by the XF element.
        /// Static fields of a generic class exist once per closed TElement/TNative combination, so
        /// each combination gets its own pair, filled by its own run of the static constructor.
        /// </summary>
        internal static readonly System.Collections.Generic.IDictionary<string, string> XfToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();
        // XF:END
        #endregion // NativeToInternalTable

        #region Static Constructor
        // XF:BEGIN
        static PieChartBaseMediator()
        {
            // Properties that form one style share one group name. While a change to any of them
            // is being applied, a notification for a sibling maps to the same group and is treated
            // as an echo. For example, while SelectedSliceFill (group SelectedStyle) is applied, a
            // native SelectedSliceStroke notification also maps to SelectedStyle and is skipped.
            NativeToInternalTable.Add("SelectedSliceFill", "SelectedStyle");
            XfToInternalTable.Add("SelectedSliceFill", "SelectedStyle");
            NativeToInternalTable.Add("SelectedSliceStroke", "SelectedStyle");
            XfToInternalTable.Add("SelectedSliceStroke", "SelectedStyle");
            NativeToInternalTable.Add("SelectedSliceStrokeThickness", "SelectedStyle");
            XfToInternalTable.Add("SelectedSliceStrokeThickness", "SelectedStyle");
            NativeToInternalTable.Add("SelectedSliceOpacity", "SelectedStyle");
            XfToInternalTable.Add("SelectedSliceOpacity", "SelectedStyle");

            // Dictionary.Add throws on a duplicate key, so each name may appear only once per
            // table. A name cannot belong to two groups.
            NativeToInternalTable.Add("LeaderLineStroke", "LeaderLineStyle");
            XfToInternalTable.Add("LeaderLineStroke", "LeaderLineStyle");
            NativeToInternalTable.Add("LeaderLineStrokeThickness", "LeaderLineStyle");
            XfToInternalTable.Add("LeaderLineStrokeThickness", "LeaderLineStyle");
            NativeToInternalTable.Add("LeaderLineOpacity", "LeaderLineStyle");
            XfToInternalTable.Add("LeaderLineOpacity", "LeaderLineStyle");

            NativeToInternalTable.Add("OthersCategoryFill", "OthersCategoryStyle");
            XfToInternalTable.Add("OthersCategoryFill", "OthersCategoryStyle");
            NativeToInternalTable.Add("OthersCategoryStroke", "OthersCategoryStyle");
            XfToInternalTable.Add("OthersCategoryStroke", "OthersCategoryStyle");
            NativeToInternalTable.Add("OthersCategoryStrokeThickness", "OthersCategoryStyle");
            XfToInternalTable.Add("OthersCategoryStrokeThickness", "OthersCategoryStyle");
            NativeToInternalTable.Add("OthersCategoryOpacity", "OthersCategoryStyle");
            XfToInternalTable.Add("OthersCategoryOpacity", "OthersCategoryStyle");

            NativeToInternalTable.Add("FontFamily", "TextStyle");
            XfToInternalTable.Add("FontFamily", "TextStyle");
            NativeToInternalTable.Add("FontSize", "TextStyle");
            XfToInternalTable.Add("FontSize", "TextStyle");
            // The text group differs by side. The native view reports FontStyle and the XF element
            // reports FontAttributes, which the switch converts with ToTypefaceStyle.
            NativeToInternalTable.Add("FontStyle", "TextStyle");
            XfToInternalTable.Add("FontAttributes", "TextStyle");

            // Runs after both tables are filled, as part of static initialization of each closed
            // generic type.
            DataChartXfRendererExternalObjectRegistration.Init();
        }
        // XF:END
        #endregion // Static Constructor


        #region Methods
        // XF:BEGIN
        void IDisposable.Dispose()
        {
            // Detaching reuses the normal teardown with a null new element. It disposes the
            // synchronizers, clears the ConcreteObject and implementation links, removes both
            // PropertyChanged handlers and clears the native Legend. If no element was ever
            // attached, nothing happens.
            if (this._xamarinFormElement != null)
            {
                this.OnElementChanged(this._xamarinFormElement, null);
            }
        }
        // XF:END
        object XFRuntime.IMediator.Source
        {
            // XF:BEGIN
            get { return this._xamarinFormElement; }
            // XF:END
        }

        /// <summary>
        /// Target is the native view and Source (above) is the XF element: the two ends this
        /// mediator links.
        /// </summary>
        object XFRuntime.IMediator.Target
        {
            get { return this.NativeElement; }
        }

        // XF:BEGIN
        internal TElement XamarinFormElement
        {
            get
            {
                return _xamarinFormElement;
            }
            set
            {
                // The values are compared as object references, so equality operators on TElement
                // are not consulted. Assigning the same instance again is a no-op and does not
                // replay properties.
                if ((object)value != (object)_xamarinFormElement)
                {
                    TElement old = _xamarinFormElement;
                    _xamarinFormElement = value;
                    try
                    {
                        // The field is assigned before the notification, so OnElementChanged
                        // already sees the new element through XamarinFormElement.
                        // _previousXfElement exposes the old one for the duration of the call.
                        _previousXfElement = old;
                        this.OnElementChanged(old, value);
                    }
                    finally
                    {
                        // Cleared even if OnElementChanged throws, so the old element is not kept
                        // reachable from this mediator.
                        _previousXfElement = null;
                    }
                }
            }
        }

        /// <summary>
        /// Raised by the XF legend when it supplies its native legend, which is then assigned to
        /// the native chart. The hook is added in OnElementPropertyChangedImpl for the Legend
        /// property. It is removed there again when the legend changes, and in OnElementChangedImpl
        /// on detach.
        /// </summary>
        private void Legend_NativeLegendProvided(object sender, object nativeElement)
        {
            this.NativeElement.Legend = (Charting.LegendBase)nativeElement;
        }

        /// <summary>
        /// Returns null instead of a mediator when either list is missing; callers null-check
        /// before calling UpdateFromSource or Dispose. The two lambdas convert each brush in both
        /// directions by going through the internal brush type: XF brush to internal to core
        /// graphics brush, and back.
        /// </summary>
        private CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> CreateBrushesMediator(IList<Infragistics.XamarinForms.Brush> source, IList<Infragistics.Core.Graphics.Brush> target)
        {
            if (source == null || target == null)
            {
                return null;
            }

            return new CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(source, target,
                IsTwoWayBrushesMediator,
                p => Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(p)),
                n => Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(n)));
        }

        /// <summary>
        /// Follows the same null rule as CreateBrushesMediator. Slice indices are ints on both
        /// sides, so a synchronizer without converters is enough.
        /// </summary>
        private CollectionSynchronizer<int> CreateExplodedSlicesMediator(IList<int> source, IList<int> target)
        {
            if (source == null || target == null)
            {
                return null;
            }

            return new CollectionSynchronizer<int>(source, target, IsTwoWayExplodedSlicesMediator);
        }

        /// <summary>
        /// Same as CreateBrushesMediator except for the flag; used for the Outlines pair.
        /// </summary>
        private CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> CreateOutlinesMediator(IList<Infragistics.XamarinForms.Brush> source, IList<Infragistics.Core.Graphics.Brush> target)
        {
            if (source == null || target == null)
            {
                return null;
            }

            return new CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(source, target,
                IsTwoWayOutlinesMediator,
                p => Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(p)),
                n => Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(n)));
        }

        /// <summary>
        /// Selected items are passed through as the same object instances, with no conversion, and
        /// null is returned when either list is missing.
        /// </summary>
        private CollectionSynchronizer<object> CreateSelectedItemsMediator(IList<object> source, IList<object> target)
        {
            if (source == null || target == null)
            {
                return null;
            }

            return new CollectionSynchronizer<object>(source, target, IsTwoWaySelectedItemsMediator);
        }

        /// <summary>
        /// Pairs the XF and native SelectedSlices index lists, returning null when either is
        /// missing.
        /// </summary>
        private CollectionSynchronizer<int> CreateSelectedSlicesMediator(IList<int> source, IList<int> target)
        {
            if (source == null || target == null)
            {
                return null;
            }

            return new CollectionSynchronizer<int>(source, target, IsTwoWaySelectedSlicesMediator);
        }

        /// <summary>
        /// The IPieChartBaseImplementation members from here down forward directly to the native
        /// view. This one returns the native serialized visual data unchanged.
        /// </summary>
        string IPieChartBaseImplementation.ExportSerializedVisualData()
        {
            return this.NativeElement.ExportSerializedVisualData();
        }

        Infragistics.Portable.Charts.VisualData.PieChartVisualData IPieChartBaseImplementation.ExportVisualData()
        {
            return this.NativeElement.ExportVisualData();
        }

        void IPieChartBaseImplementation.Flush()
        {
            this.NativeElement.Flush();
        }

        /// <summary>
        /// The four Notify methods pass item change notifications to the native view with their
        /// arguments unchanged.
        /// </summary>
        void IPieChartBaseImplementation.NotifyClearItems(object source_)
        {
            this.NativeElement.NotifyClearItems(source_);
        }

        void IPieChartBaseImplementation.NotifyInsertItem(object source_, int index, object newItem)
        {
            this.NativeElement.NotifyInsertItem(source_, index, newItem);
        }

        void IPieChartBaseImplementation.NotifyRemoveItem(object source_, int index, object oldItem)
        {
            this.NativeElement.NotifyRemoveItem(source_, index, oldItem);
        }

        void IPieChartBaseImplementation.NotifySetItem(object source_, int index, object oldItem, object newItem)
        {
            this.NativeElement.NotifySetItem(source_, index, oldItem, newItem);
        }

        /// <summary>
        /// The XF point is converted in two steps, first to the internal point type and then to the
        /// core type the native view takes.
        /// </summary>
        void IPieChartBaseImplementation.SimulateLeftClick(XF.Point point)
        {
            this.NativeElement.SimulateLeftClick(Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(point)));
        }

        /// <summary>Called when the element associated with <see cref="T:Infragistics.Portable.Runtime.IXFMediator" /> is changed.</summary>
        /// <param name="oldElement">The old element associated with the mediator.</param>
        /// <param name="newElement">The new element associated with the mediator.</param>
        /// <remarks>
        /// Mediator should never be the one to set the element of the Xamarin Forms wrapper. 
        /// This is to ensure that it's only public Xamarin Forms API path that is followd to connect the objects together.
        /// </remarks>
        protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
        {
            // Existing synchronizers are disposed before any link changes, so none of them keeps
            // copying between the old element's collections and the native view. Each field is
            // nulled so a later detach does not dispose it twice.
            if (_brushesMediator != null)
            {
                _brushesMediator.Dispose();
                _brushesMediator = null;
            }
            if (_explodedSlicesMediator != null)
            {
                _explodedSlicesMediator.Dispose();
                _explodedSlicesMediator = null;
            }
            if (_outlinesMediator != null)
            {
                _outlinesMediator.Dispose();
                _outlinesMediator = null;
            }
            if (_selectedItemsMediator != null)
            {
                _selectedItemsMediator.Dispose();
                _selectedItemsMediator = null;
            }
            if (_selectedSlicesMediator != null)
            {
                _selectedSlicesMediator.Dispose();
                _selectedSlicesMediator = null;
            }
            // The old element is unlinked only if it still points at this native view, so an
            // element that already points elsewhere is left alone.
            if (oldElement != null && oldElement.ConcreteObject == (object)this.NativeElement)
            {
                oldElement.ConcreteObject = null;
            }
            if (newElement != null)
            {
                newElement.ConcreteObject = this.NativeElement;
            }
            // Set unconditionally, so on detach the native side's back reference becomes null.
            this.NativeElement.Implementation.XfExternalObject = newElement;
            if (oldElement != null)
            {
                // Passing null disconnects the old element from this mediator. The new element
                // receives this mediator as its implementation, which is how its interface calls
                // and event subscriptions reach the members of this class.
                oldElement.InitializeImplementation(null);
            }
            if (newElement != null)
            {
                newElement.InitializeImplementation(this);
            }
            if (newElement != null)
            {
                // Synchronizers are built only after the links above are in place. If a Create
                // method returns null, that pair stays unsynchronized until a later collection
                // change.
                _brushesMediator = CreateBrushesMediator(newElement.Brushes, this.NativeElement.Brushes);
                _explodedSlicesMediator = CreateExplodedSlicesMediator(newElement.ExplodedSlices, this.NativeElement.ExplodedSlices);
                _outlinesMediator = CreateOutlinesMediator(newElement.Outlines, this.NativeElement.Outlines);
                _selectedItemsMediator = CreateSelectedItemsMediator((ObservableCollection<object>)newElement.SelectedItems, (ObservableCollection<object>)this.NativeElement.SelectedItems);
                _selectedSlicesMediator = CreateSelectedSlicesMediator(newElement.SelectedSlices, this.NativeElement.SelectedSlices);
            }
            if (newElement != null)
            {
                // UpdateFromSource pushes the XF collections' current contents into the native
                // ones, so the XF side wins when an element is attached. Each local is
                // null-checked because its Create method may have returned null.
                var brushes = _brushesMediator;
                var explodedSlices = _explodedSlicesMediator;
                var outlines = _outlinesMediator;
                var selectedItems = _selectedItemsMediator;
                var selectedSlices = _selectedSlicesMediator;
                if (brushes != null)
                {
                    brushes.UpdateFromSource();
                }
                if (explodedSlices != null)
                {
                    explodedSlices.UpdateFromSource();
                }
                if (outlines != null)
                {
                    outlines.UpdateFromSource();
                }
                if (selectedItems != null)
                {
                    selectedItems.UpdateFromSource();
                }
                if (selectedSlices != null)
                {
                    selectedSlices.UpdateFromSource();
                }
            }

            if (oldElement != null)
            {
                // Old subscriptions are removed before properties are replayed, so no handler tied
                // to a previous element reacts to the replay. The native handler is removed only
                // when there was an old element, because it is only ever added while an element is
                // attached.
                oldElement.PropertyChanged -= this.OnElementPropertyChanged;
            }
            if (oldElement != null && this.NativeElement != null)
            {
                this.NativeElement.PropertyChanged -= this.OnNativePropertyChanged;
            }
            if (newElement != null)
            {
                // Each XF property that currently has a value goes straight into the switch,
                // bypassing the echo guard. The names are first copied into a new list, so the
                // loop walks a fixed snapshot even if applying a value changes the element's set
                // of valued properties.
                foreach (var prop in new List<string>(newElement.GetPropertiesWithValues()))
                {
                    OnElementPropertyChanged(prop);
                }
            }
            if (newElement != null)
            {
                // Both handlers are attached only after the replay. If the native handler were
                // attached earlier, native changes caused by the replay would be written back into
                // the element mid-replay.
                newElement.PropertyChanged += this.OnElementPropertyChanged;
            }
            if (newElement != null && this.NativeElement != null)
            {
                this.NativeElement.PropertyChanged += this.OnNativePropertyChanged;
            }
            // Legend cleanup runs last among the wiring steps. If the new element's Legend has a
            // value, the replay above has already hooked NativeLegendProvided through
            // OnElementPropertyChangedImpl.
            this.OnElementChangedImpl(oldElement, newElement);
            if (newElement != null)
            {
                // An empty name makes OnNativePropertyChanged copy both native-owned values,
                // ActualPixelScalingRatio and SelectedItem, to the new element at once. This
                // happens after the native handler exists.
                this.OnNativePropertyChanged(string.Empty);
            }
        }

        private void OnElementChangedImpl(TElement oldElement, TElement newElement)
        {
            // Only the old element's current Legend is unhooked here. A legend replaced earlier
            // was already unhooked through PreviousLegend in OnElementPropertyChangedImpl.
            if (oldElement != null && oldElement.Legend != null)
            {
                oldElement.Legend.NativeLegendProvided -= this.Legend_NativeLegendProvided;
            }
            // On detach, the native view drops its legend so it no longer uses the one belonging
            // to the departing element.
            if (newElement == null && this.NativeElement != null)
            {
                this.NativeElement.Legend = null;
            }
        }
        // XF:END

        // XF:BEGIN
        private void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Notifications raised after a detach are ignored.
            if (this.XamarinFormElement == null)
            {
                return;
            }

            // The name is mapped to its group only for the echo check; the original name is what
            // reaches the switch. On a miss, TryGetValue sets its out argument to null, so the
            // next line restores the raw name. For example, StartAngle has no entry and stays
            // StartAngle, while FontSize becomes TextStyle. A null PropertyName is looked up as an
            // empty string.
            string propertyName = e.PropertyName ?? "";
            if (XfToInternalTable.Count > 0 && !XfToInternalTable.TryGetValue(propertyName, out propertyName))
            {
                propertyName = e.PropertyName;
            }

            // If this group is the one currently being applied, the notification is an echo of the
            // mediator's own write and is dropped. For example, a native SelectedItem change sets
            // the guard to SelectedItem and pushes the value to the element with
            // SetValueFromRenderer. The element's resulting SelectedItem notification stops here
            // instead of writing the same value back to the native view.
            if (propertyName == this._currentInternalPropertyChanged)
            {
                return;
            }

            // The previous guard value is saved and restored in finally. This lets handling of one
            // group nest inside another, and resets the guard even if applying the value throws.
            string previous = this._currentInternalPropertyChanged;
            this._currentInternalPropertyChanged = propertyName;
            try
            {
                this.OnElementPropertyChanged(e.PropertyName);
            }
            finally
            {
                this._currentInternalPropertyChanged = previous;
            }
        }

        /// <summary>
        /// Holds the group name of the change currently being applied and is shared by both
        /// directions. It starts at a sentinel that matches none of the property or group names
        /// used here, so the first notification is never mistaken for an echo.
        /// </summary>
        private string _currentInternalPropertyChanged = "{_Nothing_}";

        private void OnElementPropertyChangedImpl(string propertyName)
        {
            // Runs after the switch for each XF property name; only Legend needs extra work here.
            if (propertyName == "Legend")
            {
                // when legend was set after the DataChart, need to wireup Native/Xf connection
                if (this.XamarinFormElement.PreviousLegend != null &&
                    this.XamarinFormElement.PreviousLegend.TryGetTarget(out var legendCached))
                {
                    // remove
                    legendCached.NativeLegendProvided -= this.Legend_NativeLegendProvided;
                }

                // The weak reference lets the element remember this legend for a later unhook
                // without keeping the legend alive.
                if (this.XamarinFormElement.Legend != null)
                {
                    // add
                    this.XamarinFormElement.PreviousLegend = new System.WeakReference<LegendBase>(this.XamarinFormElement.Legend);
                    this.XamarinFormElement.Legend.NativeLegendProvided += this.Legend_NativeLegendProvided;
                }
            }
        }
        // XF:END

        // XF:BEGIN
        internal virtual void OnElementPropertyChanged(string propertyName)
        {
            // Each case copies one XF property onto the native view. Names with no case are
            // skipped by the switch but still passed to OnElementPropertyChangedImpl. Enum cases
            // cast by underlying value, so each XF enum and its native enum must keep matching
            // numeric members. Color and brush cases convert from XF to internal to core type.
            switch(propertyName)
            {
                case "AllowSliceExplosion":
                    this.NativeElement.AllowSliceExplosion = this.XamarinFormElement.AllowSliceExplosion;
                    break;
                case "AllowSliceSelection":
                    this.NativeElement.AllowSliceSelection = this.XamarinFormElement.AllowSliceSelection;
                    break;
                case "Brushes":
                    // The factory receives the mediator field by ref, together with both current
                    // collections, the flag and the create method, so it can replace the stored
                    // synchronizer. Its result, cast through object to BrushCollection, is
                    // assigned as the native collection. ExplodedSlices, Outlines and
                    // SelectedSlices below follow the same pattern.
                    this.NativeElement.Brushes = (InfragisticsWP.BrushCollection)(object)XFRuntime.ExternalObjectFactory.OnXfCollectionPropertyChanged<CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>, Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(ref this._brushesMediator, this.XamarinFormElement.Brushes, this.NativeElement.Brushes, true, CreateBrushesMediator, this.NativeElement.Context);
                    break;
                case "ExplodedRadius":
                    this.NativeElement.ExplodedRadius = this.XamarinFormElement.ExplodedRadius;
                    break;
                case "ExplodedSlices":
                    this.NativeElement.ExplodedSlices = (Charting.IndexCollection)(object)XFRuntime.ExternalObjectFactory.OnXfCollectionPropertyChanged<CollectionSynchronizer<int>, int, int>(ref this._explodedSlicesMediator, this.XamarinFormElement.ExplodedSlices, this.NativeElement.ExplodedSlices, true, CreateExplodedSlicesMediator, this.NativeElement.Context);
                    break;
                case "InnerExtent":
                    this.NativeElement.InnerExtent = this.XamarinFormElement.InnerExtent;
                    break;
                case "IsSurfaceInteractionDisabled":
                    this.NativeElement.IsSurfaceInteractionDisabled = this.XamarinFormElement.IsSurfaceInteractionDisabled;
                    break;
                case "ItemsSource":
                    this.NativeElement.ItemsSource = this.XamarinFormElement.ItemsSource;
                    break;
                case "LabelExtent":
                    this.NativeElement.LabelExtent = this.XamarinFormElement.LabelExtent;
                    break;
                case "LabelInnerColor":
                    this.NativeElement.LabelInnerColor = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.LabelInnerColor));
                    break;
                case "LabelMemberPath":
                    this.NativeElement.LabelMemberPath = this.XamarinFormElement.LabelMemberPath;
                    break;
                case "LabelOuterColor":
                    this.NativeElement.LabelOuterColor = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.LabelOuterColor));
                    break;
                case "LabelsPosition":
                    this.NativeElement.LabelsPosition = (global::Infragistics.Controls.Charts.LabelsPosition)this.XamarinFormElement.LabelsPosition;
                    break;
                case "LeaderLineMargin":
                    this.NativeElement.LeaderLineMargin = this.XamarinFormElement.LeaderLineMargin;
                    break;
                case "LeaderLineStroke":
                    this.NativeElement.LeaderLineStroke = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.LeaderLineStroke));
                    break;
                case "LeaderLineStrokeThickness":
                    this.NativeElement.LeaderLineStrokeThickness = this.XamarinFormElement.LeaderLineStrokeThickness;
                    break;
                case "LeaderLineOpacity":
                    this.NativeElement.LeaderLineOpacity = this.XamarinFormElement.LeaderLineOpacity;
                    break;
                case "LeaderLineType":
                    this.NativeElement.LeaderLineType = (global::Infragistics.Controls.Charts.LeaderLineType)this.XamarinFormElement.LeaderLineType;
                    break;
                case "LeaderLineVisibility":
                    this.NativeElement.LeaderLineVisibility = this.XamarinFormElement.LeaderLineVisibility;
                    break;
                case "Legend":
                    // The native legend is looked up from the XF legend here. If the XF legend
                    // supplies it later, the NativeLegendProvided hook added in
                    // OnElementPropertyChangedImpl assigns it at that point.
                    this.NativeElement.Legend = (Charting.LegendBase)XFRuntime.WidgetUtilities.FromXfToNativeObject(this.XamarinFormElement.Legend);
                    break;
                case "LegendLabelMemberPath":
                    this.NativeElement.LegendLabelMemberPath = this.XamarinFormElement.LegendLabelMemberPath;
                    break;
                case "OthersCategoryFill":
                    this.NativeElement.OthersCategoryFill = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.OthersCategoryFill));
                    break;
                case "OthersCategoryStroke":
                    this.NativeElement.OthersCategoryStroke = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.OthersCategoryStroke));
                    break;
                case "OthersCategoryStrokeThickness":
                    this.NativeElement.OthersCategoryStrokeThickness = this.XamarinFormElement.OthersCategoryStrokeThickness;
                    break;
                case "OthersCategoryOpacity":
                    this.NativeElement.OthersCategoryOpacity = this.XamarinFormElement.OthersCategoryOpacity;
                    break;
                case "OthersCategoryText":
                    this.NativeElement.OthersCategoryText = this.XamarinFormElement.OthersCategoryText;
                    break;
                case "OthersCategoryThreshold":
                    this.NativeElement.OthersCategoryThreshold = this.XamarinFormElement.OthersCategoryThreshold;
                    break;
                case "OthersCategoryType":
                    this.NativeElement.OthersCategoryType = (global::Infragistics.Controls.Charts.OthersCategoryType)this.XamarinFormElement.OthersCategoryType;
                    break;
                case "Outlines":
                    this.NativeElement.Outlines = (InfragisticsWP.BrushCollection)(object)XFRuntime.ExternalObjectFactory.OnXfCollectionPropertyChanged<CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>, Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(ref this._outlinesMediator, this.XamarinFormElement.Outlines, this.NativeElement.Outlines, true, CreateOutlinesMediator, this.NativeElement.Context);
                    break;
                case "PixelScalingRatio":
                    this.NativeElement.PixelScalingRatio = this.XamarinFormElement.PixelScalingRatio;
                    break;
                case "RadiusFactor":
                    this.NativeElement.RadiusFactor = this.XamarinFormElement.RadiusFactor;
                    break;
                case "SelectedItem":
                    this.NativeElement.SelectedItem = this.XamarinFormElement.SelectedItem;
                    break;
                case "SelectedSlices":
                    this.NativeElement.SelectedSlices = (Charting.IndexCollection)(object)XFRuntime.ExternalObjectFactory.OnXfCollectionPropertyChanged<CollectionSynchronizer<int>, int, int>(ref this._selectedSlicesMediator, this.XamarinFormElement.SelectedSlices, this.NativeElement.SelectedSlices, true, CreateSelectedSlicesMediator, this.NativeElement.Context);
                    break;
                case "SelectedSliceFill":
                    this.NativeElement.SelectedSliceFill = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.SelectedSliceFill));
                    break;
                case "SelectedSliceStroke":
                    this.NativeElement.SelectedSliceStroke = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.SelectedSliceStroke));
                    break;
                case "SelectedSliceStrokeThickness":
                    this.NativeElement.SelectedSliceStrokeThickness = this.XamarinFormElement.SelectedSliceStrokeThickness;
                    break;
                case "SelectedSliceOpacity":
                    this.NativeElement.SelectedSliceOpacity = this.XamarinFormElement.SelectedSliceOpacity;
                    break;
                case "SelectionMode":
                    this.NativeElement.SelectionMode = (global::Infragistics.Controls.Charts.SliceSelectionMode)this.XamarinFormElement.SelectionMode;
                    break;
                case "StartAngle":
                    this.NativeElement.StartAngle = this.XamarinFormElement.StartAngle;
                    break;
                case "SweepDirection":
                    this.NativeElement.SweepDirection = this.XamarinFormElement.SweepDirection;
                    break;
                case "FontFamily":
                    this.NativeElement.FontFamily = this.XamarinFormElement.FontFamily;
                    break;
                case "FontSize":
                    this.NativeElement.FontSize = this.XamarinFormElement.FontSize;
                    break;
                case "FontAttributes":
                    // XF FontAttributes has no same-named native property, so it is converted to
                    // the native FontStyle.
                    this.NativeElement.FontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.FontAttributes);
                    break;
                case "ValueMemberPath":
                    this.NativeElement.ValueMemberPath = this.XamarinFormElement.ValueMemberPath;
                    break;
            }

            // Called after the switch for each name, including names the switch skipped.
            this.OnElementPropertyChangedImpl(propertyName);
        }
        // XF:END

        // XF:BEGIN
        private void OnNativePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Mirrors the XF-side wrapper. It is ignored while no element is attached, maps the
            // name through NativeToInternalTable for the echo check, and saves and restores the
            // guard around the call.
            if (this.XamarinFormElement == null)
            {
                return;
            }

            string propertyName = e.PropertyName ?? "";
            if (NativeToInternalTable.Count > 0 && !NativeToInternalTable.TryGetValue(propertyName, out propertyName))
            {
                propertyName = e.PropertyName;
            }

            if (propertyName == this._currentInternalPropertyChanged)
            {
                // A native SelectedSliceOpacity notification raised while the element's
                // SelectedSliceFill is being applied maps to the same SelectedStyle group and is
                // skipped here.
                return;
            }

            string previous = this._currentInternalPropertyChanged;
            this._currentInternalPropertyChanged = propertyName;
            try
            {
                this.OnNativePropertyChanged(e.PropertyName);
            }
            finally
            {
                this._currentInternalPropertyChanged = previous;
            }
        }
        private void OnNativePropertyChangedImpl(string propertyName)
        {
            // Runs after the generic SelectedItem write-back. If the native selection is an Others
            // slice context, the element's SelectedItem is overwritten with an XF wrapper around
            // it, so XF code sees the XF type rather than the native one.
            if (propertyName == "SelectedItem")
            {
                var pieSliceContext = this.NativeElement.SelectedItem as Infragistics.Controls.Charts.Implementation.PieSliceOthersContext;
                if (pieSliceContext != null)
                {
                    var context = new Infragistics.XamarinForms.Controls.Charts.PieSliceOthersContext(pieSliceContext);
                    ((XF.IElementController)this.XamarinFormElement).SetValueFromRenderer(PieChartBase.SelectedItemProperty, context);
                }
            }
        }
        // XF:END

        // XF:BEGIN
        internal virtual void OnNativePropertyChanged(string propertyName)
        {
            // An empty name, as sent from OnElementChanged, copies both native-owned values.
            // Otherwise only ActualPixelScalingRatio and SelectedItem are copied, and other native
            // names are ignored. ActualPixelScalingRatio is written through its property key,
            // which is how a read-only bindable property is set.
            if (string.IsNullOrEmpty(propertyName))
            {
                ((XF.IElementController)this.XamarinFormElement).SetValueFromRenderer(PieChartBase.ActualPixelScalingRatioPropertyKey, this.NativeElement.ActualPixelScalingRatio);
                ((XF.IElementController)this.XamarinFormElement).SetValueFromRenderer(PieChartBase.SelectedItemProperty, this.NativeElement.SelectedItem);

            }
            else
            {
                switch (propertyName)
                {
                    case "ActualPixelScalingRatio":
                        ((XF.IElementController)this.XamarinFormElement).SetValueFromRenderer(PieChartBase.ActualPixelScalingRatioPropertyKey, this.NativeElement.ActualPixelScalingRatio);
                        break;
                    case "SelectedItem":
                        ((XF.IElementController)this.XamarinFormElement).SetValueFromRenderer(PieChartBase.SelectedItemProperty, this.NativeElement.SelectedItem);
                        break;
                }
            }

            // Called for each name, including the empty one.
            this.OnNativePropertyChangedImpl(propertyName);
        }
        // XF:END

        // XF:BEGIN
        #region XF.IXFMediator

        // Called when the element associated with IMediator is changed.
        void XFRuntime.IXFMediator.SetSource(object newSource) => this.XamarinFormElement = (TElement)newSource;
        #endregion // IXFMediator 
        // XF:END

        // XF:BEGIN
        private void OnNativeElement_FormatLabel(object sender, Infragistics.Controls.Charts.PieChartFormatLabelEventArgs args)
        {
            // Native arguments are converted to their XF counterpart, and the XF handlers are
            // raised with the mediator as sender.
            var xfArgs = (PieChartFormatLabelEventArgs)XFRuntime.WidgetUtilities.FromNativeToXfObject(args);

            this._formatLabel(this, xfArgs);
        }
        event PieChartFormatLabelEventHandler IPieChartBaseImplementation.FormatLabel
        {
            add
            {
                // The native event is hooked when the first XF handler is added and unhooked when
                // the last one is removed, so the native chart has no subscription here while
                // nobody listens. Comparing the delegate before and after the change detects these
                // two transitions. For example, adding a second handler finds previous non-null
                // and leaves the native subscription alone.
                var previous = this._formatLabel;
                this._formatLabel += value;
                if (this._formatLabel != null && previous == null)
                {
                    this.NativeElement.FormatLabel += this.OnNativeElement_FormatLabel;
                }
            }
            remove
            {
                // Removing a handler that was never added leaves both delegates null, so the
                // native event is not touched.
                var previous = this._formatLabel;
                this._formatLabel -= value;
                if (this._formatLabel == null && previous != null)
                {
                    this.NativeElement.FormatLabel -= this.OnNativeElement_FormatLabel;
                }
            }
        }
        // XF:END

        // XF:BEGIN
        private void OnNativeElement_FormatLegendLabel(object sender, Infragistics.Controls.Charts.PieChartFormatLabelEventArgs args)
        {
            // Uses the same conversion as FormatLabel, with the same first-added, last-removed
            // subscription scheme below.
            var xfArgs = (PieChartFormatLabelEventArgs)XFRuntime.WidgetUtilities.FromNativeToXfObject(args);

            this._formatLegendLabel(this, xfArgs);
        }
        event PieChartFormatLabelEventHandler IPieChartBaseImplementation.FormatLegendLabel
        {
            add
            {
                var previous = this._formatLegendLabel;
                this._formatLegendLabel += value;
                if (this._formatLegendLabel != null && previous == null)
                {
                    this.NativeElement.FormatLegendLabel += this.OnNativeElement_FormatLegendLabel;
                }
            }
            remove
            {
                var previous = this._formatLegendLabel;
                this._formatLegendLabel -= value;
                if (this._formatLegendLabel == null && previous != null)
                {
                    this.NativeElement.FormatLegendLabel -= this.OnNativeElement_FormatLegendLabel;
                }
            }
        }
        // XF:END

        // XF:BEGIN
        private void OnNativeElement_LabelClick(object sender, Infragistics.Controls.Charts.LabelClickEventArgs e)
        {
            // Converts the native label click arguments to the XF type and raises the XF handlers
            // with the mediator as sender.
            var xfArgs = (LabelClickEventArgs)XFRuntime.WidgetUtilities.FromNativeToXfObject(e);

            this._labelClick(this, xfArgs);
        }
        event LabelClickEventHandler IPieChartBaseImplementation.LabelClick
        {
            add
            {
                // The native LabelClick is hooked only on the first XF handler and unhooked after
                // the last.
                var previous = this._labelClick;
                this._labelClick += value;
                if (this._labelClick != null && previous == null)
                {
                    this.NativeElement.LabelClick += this.OnNativeElement_LabelClick;
                }
            }
            remove
            {
                var previous = this._labelClick;
                this._labelClick -= value;
                if (this._labelClick == null && previous != null)
                {
                    this.NativeElement.LabelClick -= this.OnNativeElement_LabelClick;
                }
            }
        }
        // XF:END

        // XF:BEGIN
        private void OnNativeElement_SelectedItemChanged(object sender, Infragistics.Controls.Charts.SelectedItemChangedEventArgs e)
        {
            var xfArgs = (SelectedItemChangedEventArgs)XFRuntime.WidgetUtilities.FromNativeToXfObject(e);

            // Runs before the XF handlers, so they already see the replaced NewItem.
            this.OnBeforeSelectedItemChanged(xfArgs);

            this._selectedItemChanged(this, xfArgs);
        }
        private void OnBeforeSelectedItemChanged(SelectedItemChangedEventArgs e)
        {
            // An Others slice context in NewItem is replaced by its XF wrapper, so subscribers get
            // the same type the element's SelectedItem exposes. Any other item is left as
            // converted.
            var pieSliceOthersContext = e.NewItem as Charting.Implementation.PieSliceOthersContext;
            if (pieSliceOthersContext != null)
            {
                var context = new Infragistics.XamarinForms.Controls.Charts.PieSliceOthersContext(pieSliceOthersContext);
                e.Implementation.NewItem = context;
            }
        }
        event SelectedItemChangedEventHandler IPieChartBaseImplementation.SelectedItemChanged
        {
            add
            {
                // Same first-added, last-removed scheme for the native SelectedItemChanged event.
                var previous = this._selectedItemChanged;
                this._selectedItemChanged += value;
                if (this._selectedItemChanged != null && previous == null)
                {
                    this.NativeElement.SelectedItemChanged += this.OnNativeElement_SelectedItemChanged;
                }
            }
            remove
            {
                var previous = this._selectedItemChanged;
                this._selectedItemChanged -= value;
                if (this._selectedItemChanged == null && previous != null)
                {
                    this.NativeElement.SelectedItemChanged -= this.OnNativeElement_SelectedItemChanged;
                }
            }
        }
        // XF:END

        // XF:BEGIN
        private void OnNativeElement_SelectedItemChanging(object sender, Infragistics.Controls.Charts.SelectedItemChangingEventArgs e)
        {
            var xfArgs = (SelectedItemChangingEventArgs)XFRuntime.WidgetUtilities.FromNativeToXfObject(e);

            // The Changing event gets the same Others-slice replacement as the Changed event
            // before the handlers run.
            this.OnBeforeSelectedItemChanging(xfArgs);

            this._selectedItemChanging(this, xfArgs);
        }
        private void OnBeforeSelectedItemChanging(SelectedItemChangingEventArgs e)
        {
            // Only NewItem is replaced; the rest of the converted arguments is passed on as is.
            var pieSliceOthersContext = e.NewItem as Charting.Implementation.PieSliceOthersContext;
            if (pieSliceOthersContext != null)
            {
                var context = new Infragistics.XamarinForms.Controls.Charts.PieSliceOthersContext(pieSliceOthersContext);
                e.Implementation.NewItem = context;
            }
        }
        event SelectedItemChangingEventHandler IPieChartBaseImplementation.SelectedItemChanging
        {
            add
            {
                // Same first-added, last-removed scheme for the native SelectedItemChanging event.
                var previous = this._selectedItemChanging;
                this._selectedItemChanging += value;
                if (this._selectedItemChanging != null && previous == null)
                {
                    this.NativeElement.SelectedItemChanging += this.OnNativeElement_SelectedItemChanging;
                }
            }
            remove
            {
                var previous = this._selectedItemChanging;
                this._selectedItemChanging -= value;
                if (this._selectedItemChanging == null && previous != null)
                {
                    this.NativeElement.SelectedItemChanging -= this.OnNativeElement_SelectedItemChanging;
                }
            }
        }
        // XF:END

        // XF:BEGIN
        private void OnNativeElement_SelectedItemsChanged(object sender, Infragistics.Controls.Charts.SelectedItemsChangedEventArgs e)
        {
            // Converts the native selected-items arguments to the XF type without further changes.
            var xfArgs = (SelectedItemsChangedEventArgs)XFRuntime.WidgetUtilities.FromNativeToXfObject(e);

            this._selectedItemsChanged(this, xfArgs);
        }
        event SelectedItemsChangedEventHandler IPieChartBaseImplementation.SelectedItemsChanged
        {
            add
            {
                // Same first-added, last-removed scheme for the native SelectedItemsChanged event.
                var previous = this._selectedItemsChanged;
                this._selectedItemsChanged += value;
                if (this._selectedItemsChanged != null && previous == null)
                {
                    this.NativeElement.SelectedItemsChanged += this.OnNativeElement_SelectedItemsChanged;
                }
            }
            remove
            {
                var previous = this._selectedItemsChanged;
                this._selectedItemsChanged -= value;
                if (this._selectedItemsChanged == null && previous != null)
                {
                    this.NativeElement.SelectedItemsChanged -= this.OnNativeElement_SelectedItemsChanged;
                }
            }
        }
        // XF:END

        // XF:BEGIN
        private void OnNativeElement_SelectedItemsChanging(object sender, Infragistics.Controls.Charts.SelectedItemsChangingEventArgs e)
        {
            // Converts the native selected-items changing arguments to the XF type without further
            // changes.
            var xfArgs = (SelectedItemsChangingEventArgs)XFRuntime.WidgetUtilities.FromNativeToXfObject(e);

            this._selectedItemsChanging(this, xfArgs);
        }
        event SelectedItemsChangingEventHandler IPieChartBaseImplementation.SelectedItemsChanging
        {
            add
            {
                // Same first-added, last-removed scheme for the native SelectedItemsChanging
                // event.
                var previous = this._selectedItemsChanging;
                this._selectedItemsChanging += value;
                if (this._selectedItemsChanging != null && previous == null)
                {
                    this.NativeElement.SelectedItemsChanging += this.OnNativeElement_SelectedItemsChanging;
                }
            }
            remove
            {
                var previous = this._selectedItemsChanging;
                this._selectedItemsChanging -= value;
                if (this._selectedItemsChanging == null && previous != null)
                {
                    this.NativeElement.SelectedItemsChanging -= this.OnNativeElement_SelectedItemsChanging;
                }
            }
        }
        // XF:END

        // XF:BEGIN
        private void OnNativeElement_SliceClick(object sender, Infragistics.Controls.Charts.SliceClickEventArgs e)
        {
            // Converts the native slice click arguments to the XF type and raises the XF handlers
            // with the mediator as sender.
            var xfArgs = (SliceClickEventArgs)XFRuntime.WidgetUtilities.FromNativeToXfObject(e);

            this._sliceClick(this, xfArgs);
        }
        event SliceClickEventHandler IPieChartBaseImplementation.SliceClick
        {
            add
            {
                // Same first-added, last-removed scheme for the native SliceClick event.
                var previous = this._sliceClick;
                this._sliceClick += value;
                if (this._sliceClick != null && previous == null)
                {
                    this.NativeElement.SliceClick += this.OnNativeElement_SliceClick;
                }
            }
            remove
            {
                var previous = this._sliceClick;
                this._sliceClick -= value;
                if (this._sliceClick == null && previous != null)
                {
                    this.NativeElement.SliceClick -= this.OnNativeElement_SliceClick;
                }
            }
        }
        // XF:END

        #endregion // Methods
    }
}
