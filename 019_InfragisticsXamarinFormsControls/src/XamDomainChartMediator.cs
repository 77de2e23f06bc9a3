/*
 * Keeps a Xamarin.Forms domain chart element and an Android native domain chart view in step, in
 * both directions. Attaching an element through XamarinFormElement or SetSource runs
 * OnElementChanged. That call hands the native view to the element, replays every Forms property
 * that already has a value, links the brush, outline and marker-type lists through collection
 * mediators, subscribes to PropertyChanged on both sides, and pulls DataChart and Viewport back.
 * Later Forms changes go through the object-sender OnElementPropertyChanged into a per-property
 * switch, and native changes return through OnNativePropertyChanged. Both handlers share
 * _currentInternalPropertyChanged. Two static name tables fold related font properties into one
 * key, so a change pushed one way is not echoed back.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text.Method;
using Infragistics.Collections;
using Infragistics.Controls.Charts;
using Infragistics.Core;
using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Charts;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using Xamarin.Forms;
using CoreInternal = Infragistics.Core;
using FormsInternal = Infragistics.XamarinForms.Controls.Charts;
using ImplInternal = Infragistics.XamarinForms.Controls.Charts.XamDomainChart;
using APIInternal = Infragistics.Controls.Charts;
namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// One instance is bound to a single native view for its whole life, while the Forms element it
    /// mirrors can be swapped or cleared any number of times. The virtual OnElementChanged,
    /// OnElementPropertyChanged(string) and OnNativePropertyChanged(string) let a subclass handle
    /// further properties. Forms-side calls and event subscriptions made through
    /// IXamDomainChartImplementation are forwarded to the native view.
    /// </summary>
    internal class XamDomainChartMediator<TElement, TNative>
        : IMediator,
            System.IDisposable,
            IXFMediator,
            IXamDomainChartImplementation
        where TElement : XamDomainChart
        where TNative : APIInternal.DomainChartView
    {
        #region Member Variables
        /// <summary>
        /// Each of the six collection mediator fields links one list on the current Forms element
        /// to the matching native collection. They are built in OnElementChanged or replaced in the
        /// collection cases of OnElementPropertyChanged. A field is null while no element is
        /// attached, or when either list was null at creation.
        /// </summary>
        private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> _brushesMediator;
        private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> _markerBrushesMediator;
        private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> _markerOutlinesMediator;
        private Infragistics.Collections.CollectionMediator<FormsInternal.MarkerType, Infragistics.Controls.Charts.MarkerType> _markerTypesMediator;
        private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> _outlinesMediator;
        /// <summary>
        /// Holds the element being replaced only while the XamarinFormElement setter runs
        /// OnElementChanged; it is reset to default afterwards, even if that call throws.
        /// </summary>
        internal TElement _previousXfElement;
        private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> _trendLineBrushesMediator;
        /// <summary>
        /// The Forms element currently mirrored, or null when detached. Change it through
        /// XamarinFormElement so that the attach and detach work in OnElementChanged runs.
        /// </summary>
        private TElement _xamarinFormElement;
        /// <summary>
        /// Fixed at construction and never replaced, so a mediator always drives the same native
        /// view.
        /// </summary>
        internal readonly TNative NativeElement;
        #endregion Member Variables
        #region Constructors
        /// <summary>
        /// Only stores the native view; nothing is synchronized until an element is assigned
        /// through XamarinFormElement or IXFMediator.SetSource.
        /// </summary>
        internal XamDomainChartMediator(TNative native)
        {
            this.NativeElement = native;
        }
        #endregion Constructors
        /// <summary>
        /// Internal name of the property change that either PropertyChanged handler is currently
        /// applying. The placeholder string is the idle value, which no property name in the
        /// switches equals. Each handler restores the earlier value when it finishes, so nested
        /// changes unwind to the outer one.
        /// </summary>
        private string _currentInternalPropertyChanged = "{_Nothing_}";
        /// <summary>
        /// Maps native property names to the shared internal names that the echo guard compares; a
        /// name with no entry is used unchanged.
        /// </summary>
        internal static readonly System.Collections.Generic.IDictionary<string, string> NativeToInternalTable;
        /// <summary>
        /// Maps Forms property names to the same internal names. This lets a Forms property and the
        /// native property it drives compare equal in the guard even when their names differ, as
        /// SubtitleFontAttributes and SubtitleFontStyle do.
        /// </summary>
        internal static readonly System.Collections.Generic.IDictionary<string, string> XfToInternalTable;
        /// <summary>
        /// A static constructor of a generic class runs once per closed type. Each TElement and
        /// TNative pairing therefore fills its own copy of both tables and calls the registration
        /// once.
        /// </summary>
        static XamDomainChartMediator()
        {
            // Adding a key twice through IDictionary.Add throws ArgumentException. Inside a static
            // constructor that would surface as a TypeInitializationException for the whole type,
            // so each name may appear only once per table.
            NativeToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();
            XfToInternalTable = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();
            // Family, size and style on each side all collapse to one internal name per text
            // block. Example: while a Forms SubtitleFontSize change is being pushed, a native
            // SubtitleFontFamily or SubtitleFontStyle change raised in response also maps to
            // SubtitleTextStyle. It then matches the guard and is ignored.
            NativeToInternalTable.Add("SubtitleFontFamily", "SubtitleTextStyle");
            XfToInternalTable.Add("SubtitleFontFamily", "SubtitleTextStyle");
            NativeToInternalTable.Add("SubtitleFontSize", "SubtitleTextStyle");
            XfToInternalTable.Add("SubtitleFontSize", "SubtitleTextStyle");
            NativeToInternalTable.Add("SubtitleFontStyle", "SubtitleTextStyle");
            // The Forms side calls the style FontAttributes and the native side calls it
            // FontStyle, so the two tables use different keys here and on the matching title line.
            XfToInternalTable.Add("SubtitleFontAttributes", "SubtitleTextStyle");
            NativeToInternalTable.Add("TitleFontFamily", "TitleTextStyle");
            XfToInternalTable.Add("TitleFontFamily", "TitleTextStyle");
            NativeToInternalTable.Add("TitleFontSize", "TitleTextStyle");
            XfToInternalTable.Add("TitleFontSize", "TitleTextStyle");
            NativeToInternalTable.Add("TitleFontStyle", "TitleTextStyle");
            XfToInternalTable.Add("TitleFontAttributes", "TitleTextStyle");

            // Called inside the static constructor, so it runs before any instance of this closed
            // type is created.
            DataChartXfRendererExternalObjectRegistration.Init();
        }

        #region Expose properties of concrete object
        /// <summary>
        /// These flags are passed to the collection mediator factories as their two-way argument.
        /// Each is set true here and never reassigned within this class.
        /// </summary>
        private bool IsTwoWayBrushesMediator = true;

        private bool IsTwoWayMarkerBrushesMediator = true;

        private bool IsTwoWayMarkerOutlinesMediator = true;

        private bool IsTwoWayMarkerTypesMediator = true;

        private bool IsTwoWayOutlinesMediator = true;

        private bool IsTwoWayTrendLineBrushesMediator = true;


        #endregion Expose properties of concrete object
        #region Disposal
        /// <summary>
        /// Detaching runs the same teardown as assigning null: the collection mediators are
        /// disposed, the native view is released from the element, and both PropertyChanged
        /// subscriptions are removed. It calls OnElementChanged directly rather than going through
        /// the XamarinFormElement setter, so _previousXfElement is not set during this teardown.
        /// </summary>
        void System.IDisposable.Dispose()
        {
            if (_xamarinFormElement != null)
                this.OnElementChanged(_xamarinFormElement, default(TElement));
        }
        #endregion Disposal
        #region ExternalObjectMediator explicit protocol implementation.
        /// <summary>
        /// The source side of the mediator pair is the Forms element, which is null while detached.
        /// </summary>
        object IMediator.Source
        {
            get { return this._xamarinFormElement; }
        }

        /// <summary>
        /// The target side is the native view, which never changes.
        /// </summary>
        object IMediator.Target
        {
            get { return this.NativeElement; }
        }
        #endregion ExternalObjectMediator explicit protocol implementation.
        #region Configuration
        /// <summary>
        /// Assigning a different element, including null, triggers the full detach-and-attach
        /// sequence in OnElementChanged; assigning the element already held does nothing.
        /// </summary>
        internal TElement XamarinFormElement
        {
            get { return _xamarinFormElement; }
            set
            {
                if (value != _xamarinFormElement)
                {
                    var oldValue = _xamarinFormElement;
                    // The field is updated before OnElementChanged runs, so the property handlers
                    // that run during the replay already see the new element through
                    // XamarinFormElement.
                    _xamarinFormElement = value;
                    try
                    {
                        // Exposed for the duration of OnElementChanged, so overrides or callbacks
                        // reached from it can see which element is being replaced.
                        this._previousXfElement = oldValue;
                        this.OnElementChanged(oldValue, value);
                    }
                    finally
                    {
                        // Cleared in finally, so the old element is not kept referenced after the
                        // switch, whether or not OnElementChanged throws.
                        this._previousXfElement = default(TElement);
                    }
                }
            }
        }

        #endregion Configuration
        #region Methods
        /// <summary>
        /// Returns null when either side's list is null; every caller checks for a null mediator
        /// before using it.
        /// </summary>
        private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> CreateBrushesMediator(System.Collections.Generic.IList<Infragistics.XamarinForms.Brush> source, System.Collections.Generic.IList<Infragistics.Core.Graphics.Brush> target)
        {
            if (source == null || target == null) return null;

            // The forward converter turns a Forms brush into the internal brush form and then into
            // the native graphics brush. The reverse converter applies the two converters in the
            // opposite order. Items can therefore be translated native-to-Forms as well when the
            // mediator is two-way.
            return new Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(
                source, target, this.IsTwoWayBrushesMediator,
                (Infragistics.XamarinForms.Brush p) =>
                {
                    return CoreInternal.APIConverter.Convert(Controls.XFAPIConverter.ConvertInternal(p));
                },
                (Infragistics.Core.Graphics.Brush n) =>
                {
                    return Controls.XFAPIConverter.ConvertInternal(CoreInternal.APIConverter.Convert(n));
                }
            );
        }

        /// <summary>
        /// Built the same way as CreateBrushesMediator, for the marker brush lists, with its own
        /// two-way flag.
        /// </summary>
        private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> CreateMarkerBrushesMediator(System.Collections.Generic.IList<Infragistics.XamarinForms.Brush> source, System.Collections.Generic.IList<Infragistics.Core.Graphics.Brush> target)
        {
            if (source == null || target == null) return null;

            return new Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(
                source, target, this.IsTwoWayMarkerBrushesMediator,
                (Infragistics.XamarinForms.Brush p) =>
                {
                    return CoreInternal.APIConverter.Convert(Controls.XFAPIConverter.ConvertInternal(p));
                },
                (Infragistics.Core.Graphics.Brush n) =>
                {
                    return Controls.XFAPIConverter.ConvertInternal(CoreInternal.APIConverter.Convert(n));
                }
            );
        }

        /// <summary>
        /// Built the same way as CreateBrushesMediator, for the marker outline lists.
        /// </summary>
        private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> CreateMarkerOutlinesMediator(System.Collections.Generic.IList<Infragistics.XamarinForms.Brush> source, System.Collections.Generic.IList<Infragistics.Core.Graphics.Brush> target)
        {
            if (source == null || target == null) return null;

            return new Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(
                source, target, this.IsTwoWayMarkerOutlinesMediator,
                (Infragistics.XamarinForms.Brush p) =>
                {
                    return CoreInternal.APIConverter.Convert(Controls.XFAPIConverter.ConvertInternal(p));
                },
                (Infragistics.Core.Graphics.Brush n) =>
                {
                    return Controls.XFAPIConverter.ConvertInternal(CoreInternal.APIConverter.Convert(n));
                }
            );
        }

        /// <summary>
        /// Marker types need no converter helpers. Both directions are plain enum casts, so a value
        /// maps to whichever member has the same underlying number.
        /// </summary>
        private Infragistics.Collections.CollectionMediator<FormsInternal.MarkerType, Infragistics.Controls.Charts.MarkerType> CreateMarkerTypesMediator(System.Collections.Generic.IList<FormsInternal.MarkerType> source, System.Collections.Generic.IList<Infragistics.Controls.Charts.MarkerType> target)
        {
            if (source == null || target == null) return null;

            return new Infragistics.Collections.CollectionMediator<FormsInternal.MarkerType, Infragistics.Controls.Charts.MarkerType>(
                source, target, this.IsTwoWayMarkerTypesMediator,
                (FormsInternal.MarkerType p) =>
                {
                    return (APIInternal.MarkerType)p;
                },
                (APIInternal.MarkerType n) =>
                {
                    return (Infragistics.XamarinForms.Controls.Charts.MarkerType)n;
                }
            );
        }

        /// <summary>
        /// Built the same way as CreateBrushesMediator, for the series outline lists.
        /// </summary>
        private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> CreateOutlinesMediator(System.Collections.Generic.IList<Infragistics.XamarinForms.Brush> source, System.Collections.Generic.IList<Infragistics.Core.Graphics.Brush> target)
        {
            if (source == null || target == null) return null;

            return new Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(
                source, target, this.IsTwoWayOutlinesMediator,
                (Infragistics.XamarinForms.Brush p) =>
                {
                    return CoreInternal.APIConverter.Convert(Controls.XFAPIConverter.ConvertInternal(p));
                },
                (Infragistics.Core.Graphics.Brush n) =>
                {
                    return Controls.XFAPIConverter.ConvertInternal(CoreInternal.APIConverter.Convert(n));
                }
            );
        }

        /// <summary>
        /// Built the same way as CreateBrushesMediator, for the trend line brush lists.
        /// </summary>
        private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> CreateTrendLineBrushesMediator(System.Collections.Generic.IList<Infragistics.XamarinForms.Brush> source, System.Collections.Generic.IList<Infragistics.Core.Graphics.Brush> target)
        {
            if (source == null || target == null) return null;

            return new Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(
                source, target, this.IsTwoWayTrendLineBrushesMediator,
                (Infragistics.XamarinForms.Brush p) =>
                {
                    return CoreInternal.APIConverter.Convert(Controls.XFAPIConverter.ConvertInternal(p));
                },
                (Infragistics.Core.Graphics.Brush n) =>
                {
                    return Controls.XFAPIConverter.ConvertInternal(CoreInternal.APIConverter.Convert(n));
                }
            );
        }
        #endregion Methods
        #region Expose methods of concrete object

        /// <summary>
        /// Forwards the Forms element's export request to the native view and returns its visual
        /// data as is.
        /// </summary>
        Infragistics.Portable.Charts.VisualData.ChartVisualData IXamDomainChartImplementation.ExportVisualData()
        {
            return this.NativeElement.ExportVisualData();
        }

        void IXamDomainChartImplementation.Flush()
        {
            this.NativeElement.Flush();
        }

        void IXamDomainChartImplementation.HideToolTip()
        {
            this.NativeElement.HideToolTip();
        }

        /// <summary>
        /// The four Notify methods pass data-source change notifications through untouched, with
        /// the same source object, index and items.
        /// </summary>
        void IXamDomainChartImplementation.NotifyClearItems(object source_)
        {
            this.NativeElement.NotifyClearItems(source_);
        }

        void IXamDomainChartImplementation.NotifyInsertItem(object source_, int index, object newItem)
        {
            this.NativeElement.NotifyInsertItem(source_, index, newItem);
        }

        void IXamDomainChartImplementation.NotifyRemoveItem(object source_, int index, object oldItem)
        {
            this.NativeElement.NotifyRemoveItem(source_, index, oldItem);
        }

        void IXamDomainChartImplementation.NotifySetItem(object source_, int index, object oldItem, object newItem)
        {
            this.NativeElement.NotifySetItem(source_, index, oldItem, newItem);
        }

        void IXamDomainChartImplementation.NotifyVisualPropertiesChanged()
        {
            this.NativeElement.NotifyVisualPropertiesChanged();
        }
        #endregion Expose methods of concrete object

        #region Mediation Delegates

        /// <summary>
        /// Switches from oldElement to newElement; either may be null, and a null newElement means
        /// detach. The order matters. The old collection mediators go first, so no list of the old
        /// element keeps syncing. Ownership and implementation links move next. New mediators are
        /// then built and filled before the properties are replayed. PropertyChanged handlers are
        /// attached only after the replay, so the native changes the replay causes are not fed back
        /// to the element.
        /// </summary>
        protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
        {
            // Disposing each mediator and nulling its field leaves that list unlinked until a new
            // mediator is created below.
            if (_brushesMediator != null)
            {
                _brushesMediator.Dispose();
                _brushesMediator = null;
            }
            if (_markerBrushesMediator != null)
            {
                _markerBrushesMediator.Dispose();
                _markerBrushesMediator = null;
            }
            if (_markerOutlinesMediator != null)
            {
                _markerOutlinesMediator.Dispose();
                _markerOutlinesMediator = null;
            }
            if (_markerTypesMediator != null)
            {
                _markerTypesMediator.Dispose();
                _markerTypesMediator = null;
            }
            if (_outlinesMediator != null)
            {
                _outlinesMediator.Dispose();
                _outlinesMediator = null;
            }
            if (_trendLineBrushesMediator != null)
            {
                _trendLineBrushesMediator.Dispose();
                _trendLineBrushesMediator = null;
            }

            // Reset the native element to unowned
            if (oldElement != null && oldElement.ConcreteObject == NativeElement)
                oldElement.ConcreteObject = null;

            // Ownership is released above only if the old element still points at this native
            // view, so an element that has since been given another view keeps it. The new element
            // then takes this view.
            if (newElement != null)
            {
                newElement.ConcreteObject = NativeElement;
            }

            // The native side's back-reference to its Forms element follows the same switch and
            // becomes null on detach.
            this.NativeElement.Implementation.XfExternalObject = newElement;

            // Clearing the old element's implementation first, then giving the new element this
            // mediator, routes the new element's IXamDomainChartImplementation calls to this
            // native view. These include Flush, the Notify methods and the event subscriptions.
            if (oldElement != null)
                oldElement.InitializeImplementation(null);
            if (newElement != null)
                newElement.InitializeImplementation(this);

            // A factory returns null when either the element list or the native list is null, and
            // that field stays null.
            if (newElement != null)
            {
                _brushesMediator = this.CreateBrushesMediator(newElement.Brushes, this.NativeElement.Brushes);
                _markerBrushesMediator = this.CreateMarkerBrushesMediator(newElement.MarkerBrushes, this.NativeElement.MarkerBrushes);
                _markerOutlinesMediator = this.CreateMarkerOutlinesMediator(newElement.MarkerOutlines, this.NativeElement.MarkerOutlines);
                _markerTypesMediator = this.CreateMarkerTypesMediator(newElement.MarkerTypes, this.NativeElement.MarkerTypes);
                _outlinesMediator = this.CreateOutlinesMediator(newElement.Outlines, this.NativeElement.Outlines);
                _trendLineBrushesMediator = this.CreateTrendLineBrushesMediator(newElement.TrendLineBrushes, this.NativeElement.TrendLineBrushes);
            }


            if (newElement != null)
            {
                // The fields are read into ICollectionMediator locals so each can be called
                // through that interface.
                ICollectionMediator mBrushesMediator_ = _brushesMediator;
                ICollectionMediator mMarkerBrushesMediator_ = _markerBrushesMediator;
                ICollectionMediator mMarkerOutlinesMediator_ = _markerOutlinesMediator;
                ICollectionMediator mMarkerTypesMediator_ = _markerTypesMediator;
                ICollectionMediator mOutlinesMediator_ = _outlinesMediator;
                ICollectionMediator mTrendLineBrushesMediator_ = _trendLineBrushesMediator;

                // Each non-null mediator is asked to update from its source side, the Forms list
                // that was passed first to its factory.
                if (mBrushesMediator_ != null)
                    mBrushesMediator_.UpdateFromSource();
                if (mMarkerBrushesMediator_ != null)
                    mMarkerBrushesMediator_.UpdateFromSource();
                if (mMarkerOutlinesMediator_ != null)
                    mMarkerOutlinesMediator_.UpdateFromSource();
                if (mMarkerTypesMediator_ != null)
                    mMarkerTypesMediator_.UpdateFromSource();
                if (mOutlinesMediator_ != null)
                    mOutlinesMediator_.UpdateFromSource();
                if (mTrendLineBrushesMediator_ != null)
                    mTrendLineBrushesMediator_.UpdateFromSource();
            }

            // Unhooking the old element before the replay keeps its later changes from reaching
            // this native view.
            if (oldElement != null)
                oldElement.PropertyChanged -= this.OnElementPropertyChanged;
            // The native subscription is removed whenever an old element existed, and added below
            // whenever a new one exists, so each attach is paired with one detach.
            if (oldElement != null && NativeElement != null)
                NativeElement.PropertyChanged -= this.OnNativePropertyChanged;
            if (newElement != null)
            {
                // Replays every property the new element already has a value for. It calls the
                // string overload directly, which bypasses the echo guard. The names are copied
                // into a list first, so setting native values during the loop cannot disturb the
                // enumeration.
                foreach (var property in new System.Collections.Generic.List<string>(newElement.GetPropertiesWithValues()))
                    this.OnElementPropertyChanged(property);
            }
            // Live subscriptions on both sides start only now that the replay is finished.
            if (newElement != null)
                newElement.PropertyChanged += this.OnElementPropertyChanged;
            if (newElement != null && NativeElement != null)
                NativeElement.PropertyChanged += this.OnNativePropertyChanged;
            // An empty name makes OnNativePropertyChanged push both DataChart and Viewport. The
            // element's read-only values thus reflect the native view at once, instead of waiting
            // for a native change.
            if (newElement != null)
                this.OnNativePropertyChanged(string.Empty);

        }

        /// <summary>
        /// Entry point for Forms PropertyChanged events. It translates the name and drops the event
        /// if the same internal property is already being handled; otherwise it runs the string
        /// overload with the guard set.
        /// </summary>
        private void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var element = this.XamarinFormElement;

            // Events that arrive while no element is attached are ignored.
            if (element == null) return;
            // A null name is looked up as the empty string.
            var newPropertyChanged_ = e.PropertyName ?? "";
            // TryGetValue resets the out variable on a miss, so the raw name is restored. Example:
            // TitleFontSize becomes TitleTextStyle, while Title has no entry and stays Title.
            if (XfToInternalTable.Count > 0 && !XfToInternalTable.TryGetValue(newPropertyChanged_, out newPropertyChanged_))
                newPropertyChanged_ = e.PropertyName;
            // When this event is the echo of a change already being applied under the same
            // internal name, it is dropped, so the value does not bounce back to the side it came
            // from.
            if (newPropertyChanged_ == _currentInternalPropertyChanged) return;
            // The previous guard value is saved and restored in finally, so a nested change for
            // another property unwinds to the outer one even if a setter throws.
            var oldPropertyChanged_ = _currentInternalPropertyChanged;
            _currentInternalPropertyChanged = newPropertyChanged_;
            try
            {
                // The switch matches the original Forms name, not the internal one.
                this.OnElementPropertyChanged(e.PropertyName);
            }
            finally
            {
                _currentInternalPropertyChanged = oldPropertyChanged_;
            }
        }

        /// <summary>
        /// Copies one named Forms property onto the native view, converting where the types differ.
        /// Names that are not listed, including empty or null, do nothing. Collection properties
        /// instead replace or rebuild the matching collection mediator.
        /// </summary>
        internal virtual void OnElementPropertyChanged(string propertyName)
        {
            // View is only a local alias for this mediator. Every case reads XamarinFormElement,
            // which the callers in this class have already checked or set to a non-null element.
            var View = this;
            switch (propertyName)
            {
                case "AlignsGridLinesToPixels":
                    View.NativeElement.AlignsGridLinesToPixels = this.XamarinFormElement.AlignsGridLinesToPixels;
                    break;
                case "AnimateSeriesWhenAxisRangeChanges":
                    View.NativeElement.AnimateSeriesWhenAxisRangeChanges = this.XamarinFormElement.AnimateSeriesWhenAxisRangeChanges;
                    break;
                case "BottomMargin":
                    View.NativeElement.BottomMargin = this.XamarinFormElement.BottomMargin;
                    break;
                case "Brushes":
                    // A new Forms list replaces the link. The helper receives the mediator field
                    // by reference, so it can store a mediator built by the factory lambda for the
                    // new list. Its result, cast to BrushCollection, becomes the native
                    // collection. The other collection cases follow the same pattern with their
                    // own field and factory.
                    View.NativeElement.Brushes = (Infragistics.Controls.BrushCollection)ExternalObjectFactory.OnXfCollectionPropertyChanged<Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>, Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(
                        ref this._brushesMediator, this.XamarinFormElement.Brushes, View.NativeElement.Brushes, true,
                        (list_, list_other_) => CreateBrushesMediator(list_, list_other_),
                                         this.NativeElement.Context);
                    break;
                case "CalloutsContentMemberPath":
                    View.NativeElement.CalloutsContentMemberPath = this.XamarinFormElement.CalloutsContentMemberPath;
                    break;
                case "CalloutsItemsSource":
                    View.NativeElement.CalloutsItemsSource = this.XamarinFormElement.CalloutsItemsSource;
                    break;
                case "CalloutsLabelMemberPath":
                    View.NativeElement.CalloutsLabelMemberPath = this.XamarinFormElement.CalloutsLabelMemberPath;
                    break;
                case "CalloutStyleUpdatingEventEnabled":
                    View.NativeElement.CalloutStyleUpdatingEventEnabled = this.XamarinFormElement.CalloutStyleUpdatingEventEnabled;
                    break;
                case "CalloutsVisible":
                    View.NativeElement.CalloutsVisible = this.XamarinFormElement.CalloutsVisible;
                    break;
                case "CalloutsXMemberPath":
                    View.NativeElement.CalloutsXMemberPath = this.XamarinFormElement.CalloutsXMemberPath;
                    break;
                case "CalloutsYMemberPath":
                    View.NativeElement.CalloutsYMemberPath = this.XamarinFormElement.CalloutsYMemberPath;
                    break;
                case "CrosshairsAnnotationEnabled":
                    View.NativeElement.CrosshairsAnnotationEnabled = this.XamarinFormElement.CrosshairsAnnotationEnabled;
                    break;
                case "CrosshairsDisplayMode":
                    // Enum properties are converted by cast, so the Forms and native enums are
                    // matched by underlying numeric value. ToolTipType, TrendLineType and
                    // UnknownValuePlotting are converted the same way.
                    View.NativeElement.CrosshairsDisplayMode = (global::Infragistics.Controls.Charts.CrosshairsDisplayMode)this.XamarinFormElement.CrosshairsDisplayMode;
                    break;
                case "CrosshairsSnapToData":
                    View.NativeElement.CrosshairsSnapToData = this.XamarinFormElement.CrosshairsSnapToData;
                    break;
                case "ExcludedProperties":
                    View.NativeElement.ExcludedProperties = this.XamarinFormElement.ExcludedProperties;
                    break;
                case "FinalValueAnnotationsVisible":
                    View.NativeElement.FinalValueAnnotationsVisible = this.XamarinFormElement.FinalValueAnnotationsVisible;
                    break;
                case "IncludedProperties":
                    View.NativeElement.IncludedProperties = this.XamarinFormElement.IncludedProperties;
                    break;
                case "IsHorizontalZoomEnabled":
                    View.NativeElement.IsHorizontalZoomEnabled = this.XamarinFormElement.IsHorizontalZoomEnabled;
                    break;
                case "IsSeriesHighlightingEnabled":
                    View.NativeElement.IsSeriesHighlightingEnabled = this.XamarinFormElement.IsSeriesHighlightingEnabled;
                    break;
                case "IsVerticalZoomEnabled":
                    View.NativeElement.IsVerticalZoomEnabled = this.XamarinFormElement.IsVerticalZoomEnabled;
                    break;
                case "ItemsSource":
                    // Data sources, like the callout sources and member paths above, are passed
                    // across without conversion.
                    View.NativeElement.ItemsSource = this.XamarinFormElement.ItemsSource;
                    break;
                case "LeftMargin":
                    View.NativeElement.LeftMargin = this.XamarinFormElement.LeftMargin;
                    break;
                case "Legend":
                    // The legend is an object on both sides, so the Forms legend is mapped to its
                    // native counterpart before the cast to LegendBase.
                    View.NativeElement.Legend = (Infragistics.Controls.Charts.LegendBase)WidgetUtilities.FromXfToNativeObject(this.XamarinFormElement.Legend);
                    break;
                case "MarkerBrushes":
                    View.NativeElement.MarkerBrushes = (Infragistics.Controls.BrushCollection)ExternalObjectFactory.OnXfCollectionPropertyChanged<Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>, Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(
                        ref this._markerBrushesMediator, this.XamarinFormElement.MarkerBrushes, View.NativeElement.MarkerBrushes, true,
                        (list_, list_other_) => CreateMarkerBrushesMediator(list_, list_other_),
                                         this.NativeElement.Context);
                    break;
                case "MarkerMaxCount":
                    View.NativeElement.MarkerMaxCount = this.XamarinFormElement.MarkerMaxCount;
                    break;
                case "MarkerOutlines":
                    View.NativeElement.MarkerOutlines = (Infragistics.Controls.BrushCollection)ExternalObjectFactory.OnXfCollectionPropertyChanged<Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>, Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(
                        ref this._markerOutlinesMediator, this.XamarinFormElement.MarkerOutlines, View.NativeElement.MarkerOutlines, true,
                        (list_, list_other_) => CreateMarkerOutlinesMediator(list_, list_other_),
                                         this.NativeElement.Context);
                    break;
                case "MarkerTypes":
                    // Marker types use MarkerTypeCollection rather than BrushCollection, together
                    // with the enum-casting mediator.
                    View.NativeElement.MarkerTypes = (Infragistics.Controls.Charts.MarkerTypeCollection)ExternalObjectFactory.OnXfCollectionPropertyChanged<Infragistics.Collections.CollectionMediator<FormsInternal.MarkerType, Infragistics.Controls.Charts.MarkerType>, FormsInternal.MarkerType, Infragistics.Controls.Charts.MarkerType>(
                        ref this._markerTypesMediator, this.XamarinFormElement.MarkerTypes, View.NativeElement.MarkerTypes, true,
                        (list_, list_other_) => CreateMarkerTypesMediator(list_, list_other_),
                                         this.NativeElement.Context);
                    break;
                case "Outlines":
                    View.NativeElement.Outlines = (Infragistics.Controls.BrushCollection)ExternalObjectFactory.OnXfCollectionPropertyChanged<Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>, Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(
                        ref this._outlinesMediator, this.XamarinFormElement.Outlines, View.NativeElement.Outlines, true,
                        (list_, list_other_) => CreateOutlinesMediator(list_, list_other_),
                                         this.NativeElement.Context);
                    break;
                case "PixelScalingRatio":
                    View.NativeElement.PixelScalingRatio = this.XamarinFormElement.PixelScalingRatio;
                    break;
                case "Resolution":
                    View.NativeElement.Resolution = this.XamarinFormElement.Resolution;
                    break;
                case "RightMargin":
                    View.NativeElement.RightMargin = this.XamarinFormElement.RightMargin;
                    break;
                case "Subtitle":
                    View.NativeElement.Subtitle = this.XamarinFormElement.Subtitle;
                    break;
                case "SubtitleAlignment":
                    View.NativeElement.SubtitleAlignment = this.XamarinFormElement.SubtitleAlignment;
                    break;
                case "SubtitleBottomMargin":
                    View.NativeElement.SubtitleBottomMargin = this.XamarinFormElement.SubtitleBottomMargin;
                    break;
                case "SubtitleLeftMargin":
                    View.NativeElement.SubtitleLeftMargin = this.XamarinFormElement.SubtitleLeftMargin;
                    break;
                case "SubtitleRightMargin":
                    View.NativeElement.SubtitleRightMargin = this.XamarinFormElement.SubtitleRightMargin;
                    break;
                case "SubtitleTextColor":
                    // Colors go through the same two-step conversion as brushes: from the Forms
                    // value to the internal form, then to the native form.
                    View.NativeElement.SubtitleTextColor = CoreInternal.APIConverter.Convert(Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.SubtitleTextColor));
                    break;
                case "SubtitleFontFamily":
                    View.NativeElement.SubtitleFontFamily = this.XamarinFormElement.SubtitleFontFamily;
                    break;
                case "SubtitleFontSize":
                    View.NativeElement.SubtitleFontSize = this.XamarinFormElement.SubtitleFontSize;
                    break;
                case "SubtitleFontAttributes":
                    // The Forms FontAttributes value is converted by ToTypefaceStyle and stored on
                    // the differently named native property. The two name tables join this pair
                    // under SubtitleTextStyle.
                    View.NativeElement.SubtitleFontStyle = Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.SubtitleFontAttributes);
                    break;
                case "SubtitleTopMargin":
                    View.NativeElement.SubtitleTopMargin = this.XamarinFormElement.SubtitleTopMargin;
                    break;
                case "Thickness":
                    View.NativeElement.Thickness = this.XamarinFormElement.Thickness;
                    break;
                case "Title":
                    View.NativeElement.Title = this.XamarinFormElement.Title;
                    break;
                case "TitleAlignment":
                    View.NativeElement.TitleAlignment = this.XamarinFormElement.TitleAlignment;
                    break;
                case "TitleBottomMargin":
                    View.NativeElement.TitleBottomMargin = this.XamarinFormElement.TitleBottomMargin;
                    break;
                case "TitleLeftMargin":
                    View.NativeElement.TitleLeftMargin = this.XamarinFormElement.TitleLeftMargin;
                    break;
                case "TitleRightMargin":
                    View.NativeElement.TitleRightMargin = this.XamarinFormElement.TitleRightMargin;
                    break;
                case "TitleTextColor":
                    View.NativeElement.TitleTextColor = CoreInternal.APIConverter.Convert(Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.TitleTextColor));
                    break;
                case "TitleFontFamily":
                    View.NativeElement.TitleFontFamily = this.XamarinFormElement.TitleFontFamily;
                    break;
                case "TitleFontSize":
                    View.NativeElement.TitleFontSize = this.XamarinFormElement.TitleFontSize;
                    break;
                case "TitleFontAttributes":
                    // Same conversion as the subtitle case; the name tables join this pair under
                    // TitleTextStyle.
                    View.NativeElement.TitleFontStyle = Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.TitleFontAttributes);
                    break;
                case "TitleTopMargin":
                    View.NativeElement.TitleTopMargin = this.XamarinFormElement.TitleTopMargin;
                    break;
                case "TooltipTemplate":
                    View.NativeElement.TooltipTemplate = this.XamarinFormElement.TooltipTemplate;
                    break;
                case "TooltipTemplates":
                    View.NativeElement.TooltipTemplates = this.XamarinFormElement.TooltipTemplates;
                    break;
                case "ToolTipType":
                    View.NativeElement.ToolTipType = (global::Infragistics.Controls.Charts.ToolTipType)this.XamarinFormElement.ToolTipType;
                    break;
                case "TopMargin":
                    View.NativeElement.TopMargin = this.XamarinFormElement.TopMargin;
                    break;
                case "TransitionDuration":
                    View.NativeElement.TransitionDuration = this.XamarinFormElement.TransitionDuration;
                    break;
                case "TransitionEasingFunction":
                    View.NativeElement.TransitionEasingFunction = this.XamarinFormElement.TransitionEasingFunction;
                    break;
                case "TrendLineBrushes":
                    View.NativeElement.TrendLineBrushes = (Infragistics.Controls.BrushCollection)ExternalObjectFactory.OnXfCollectionPropertyChanged<Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>, Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(
                        ref this._trendLineBrushesMediator, this.XamarinFormElement.TrendLineBrushes, View.NativeElement.TrendLineBrushes, true,
                        (list_, list_other_) => CreateTrendLineBrushesMediator(list_, list_other_),
                                         this.NativeElement.Context);
                    break;
                case "TrendLinePeriod":
                    View.NativeElement.TrendLinePeriod = this.XamarinFormElement.TrendLinePeriod;
                    break;
                case "TrendLineThickness":
                    View.NativeElement.TrendLineThickness = this.XamarinFormElement.TrendLineThickness;
                    break;
                case "TrendLineType":
                    View.NativeElement.TrendLineType = (global::Infragistics.Controls.TrendLineType)this.XamarinFormElement.TrendLineType;
                    break;
                case "UnknownValuePlotting":
                    View.NativeElement.UnknownValuePlotting = (global::Infragistics.Controls.UnknownValuePlotting)this.XamarinFormElement.UnknownValuePlotting;
                    break;
                case "WindowRect":
                    // The window rectangle goes from the Forms rectangle to the internal form and
                    // then to the native form, through the same two converters used for colors.
                    View.NativeElement.WindowRect = CoreInternal.APIConverter.Convert(Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.WindowRect));
                    break;
            }

        }
        /// <summary>
        /// Mirrors the Forms handler for the native side, using the native name table and the same
        /// shared guard. A native change is dropped while a Forms change with the same internal
        /// name is being applied, and the reverse also holds.
        /// </summary>
        private void OnNativePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var element = this.XamarinFormElement;

            if (element == null) return;
            var newPropertyChanged_ = e.PropertyName ?? "";
            // Example: a native SubtitleFontStyle event maps to SubtitleTextStyle. It is dropped
            // if a Forms SubtitleFontAttributes, SubtitleFontFamily or SubtitleFontSize change is
            // in progress.
            if (NativeToInternalTable.Count > 0 && !NativeToInternalTable.TryGetValue(newPropertyChanged_, out newPropertyChanged_))
                newPropertyChanged_ = e.PropertyName;
            if (newPropertyChanged_ == _currentInternalPropertyChanged) return;
            var oldPropertyChanged_ = _currentInternalPropertyChanged;
            _currentInternalPropertyChanged = newPropertyChanged_;
            try
            {
                this.OnNativePropertyChanged(e.PropertyName);
            }
            finally
            {
                _currentInternalPropertyChanged = oldPropertyChanged_;
            }
        }

        /// <summary>
        /// Only DataChart and Viewport flow from native to Forms; all other native names are
        /// ignored. They are written with SetValueFromRenderer and the element's property keys, the
        /// route Xamarin.Forms provides for values set from a renderer, such as read-only bindable
        /// properties.
        /// </summary>
        internal virtual void OnNativePropertyChanged(string propertyName)
        {
            // An empty or null name is treated as a change to everything, so both values are
            // refreshed; OnElementChanged relies on this right after attaching.
            if (String.IsNullOrEmpty(propertyName))
            {
                ((IElementController)this.XamarinFormElement).SetValueFromRenderer(ImplInternal.DataChartPropertyKey, (XamDataChart)WidgetUtilities.FromNativeToXfObject(this.NativeElement.DataChart));
                ((IElementController)this.XamarinFormElement).SetValueFromRenderer(ImplInternal.ViewportPropertyKey, Controls.XFAPIConverter.ConvertInternal(CoreInternal.APIConverter.Convert(this.NativeElement.Viewport)));

                return;
            }

            switch (propertyName)
            {
                // The native DataChart is mapped to its Forms wrapper and cast to XamDataChart
                // before it is stored.
                case "DataChart":
                    ((IElementController)this.XamarinFormElement).SetValueFromRenderer(ImplInternal.DataChartPropertyKey, (XamDataChart)WidgetUtilities.FromNativeToXfObject(this.NativeElement.DataChart));
                    break;
                // The native viewport rectangle is converted to the internal form and then to a
                // Forms rectangle.
                case "Viewport":
                    ((IElementController)this.XamarinFormElement).SetValueFromRenderer(ImplInternal.ViewportPropertyKey, Controls.XFAPIConverter.ConvertInternal(CoreInternal.APIConverter.Convert(this.NativeElement.Viewport)));
                    break;
            }
        }

        #endregion Mediation Delegates

        #region IXamDomainChartImplementation explicit => TNative protocol implementation.

        /// <summary>
        /// Entry point used through IXFMediator; it routes through the XamarinFormElement setter,
        /// so attaching or detaching runs OnElementChanged. A non-null object that is not a
        /// TElement fails the cast with InvalidCastException before anything changes, and null
        /// detaches.
        /// </summary>
        void IXFMediator.SetSource(object newSource)
        {
            this.XamarinFormElement = (TElement)newSource;
        }

        #region IXamDomainChartImplementation.CalloutStyleUpdating event member.

        /// <summary>
        /// Translates the native callout-style arguments to their Forms counterpart and raises the
        /// Forms-side event, with this mediator as sender. It is hooked to the native event only
        /// while _calloutStyleUpdating has handlers.
        /// </summary>
        private void OnNativeElement_CalloutStyleUpdating(object sender, APIInternal.CalloutStyleUpdatingEventArgs args)
        {
            var xfArgs_ = (Controls.Charts.CalloutStyleUpdatingEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _calloutStyleUpdating(this, xfArgs_);
        }

        /// <summary>
        /// Holds the Forms-side CalloutStyleUpdating handlers added through
        /// IXamDomainChartImplementation.
        /// </summary>
        private CalloutStyleUpdatingEventHandler _calloutStyleUpdating;
        event CalloutStyleUpdatingEventHandler IXamDomainChartImplementation.CalloutStyleUpdating
        {
            add
            {
                var oldValue_ = this._calloutStyleUpdating;
                this._calloutStyleUpdating += value;
                // The native event is subscribed only on the change from no handlers to some, so
                // adding a second Forms handler does not hook the native event twice.
                if (this._calloutStyleUpdating != null && oldValue_ == null)
                {
                    this.NativeElement.CalloutStyleUpdating += this.OnNativeElement_CalloutStyleUpdating;
                }
            }
            remove
            {
                var oldValue_ = this._calloutStyleUpdating;
                this._calloutStyleUpdating -= value;
                // The native event is unsubscribed only when the last Forms handler goes. Removing
                // a handler that was never added leaves both the delegate and the native
                // subscription as they were.
                if (this._calloutStyleUpdating == null && oldValue_ != null)
                {
                    this.NativeElement.CalloutStyleUpdating -= this.OnNativeElement_CalloutStyleUpdating;
                }
            }
        }
        #endregion //IXamDomainChartImplementation.CalloutStyleUpdating event member.

        #region IXamDomainChartImplementation.SeriesAdded event member.

        /// <summary>
        /// Uses the same lazy pattern as CalloutStyleUpdating: the native series-added arguments
        /// become Forms ChartSeriesEventArgs and are raised with this mediator as sender.
        /// </summary>
        private void OnNativeElement_SeriesAdded(object sender, APIInternal.ChartSeriesEventArgs args)
        {
            var xfArgs_ = (Controls.Charts.ChartSeriesEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _seriesAdded(this, xfArgs_);
        }

        private ChartSeriesEventHandler _seriesAdded;
        event ChartSeriesEventHandler IXamDomainChartImplementation.SeriesAdded
        {
            add
            {
                var oldValue_ = this._seriesAdded;
                this._seriesAdded += value;
                // The native SeriesAdded is hooked on the first Forms handler and unhooked below
                // when the last one is removed.
                if (this._seriesAdded != null && oldValue_ == null)
                {
                    this.NativeElement.SeriesAdded += this.OnNativeElement_SeriesAdded;
                }
            }
            remove
            {
                var oldValue_ = this._seriesAdded;
                this._seriesAdded -= value;
                if (this._seriesAdded == null && oldValue_ != null)
                {
                    this.NativeElement.SeriesAdded -= this.OnNativeElement_SeriesAdded;
                }
            }
        }
        #endregion //IXamDomainChartImplementation.SeriesAdded event member.

        #region IXamDomainChartImplementation.SeriesPointerDown event member.

        /// <summary>
        /// The five series pointer events share one shape. Each converts
        /// DomainChartSeriesPointerEventArgs from native to Forms, and is hooked on the native view
        /// only while its own Forms delegate is non-null.
        /// </summary>
        private void OnNativeElement_SeriesPointerDown(object sender, APIInternal.DomainChartSeriesPointerEventArgs args)
        {
            var xfArgs_ = (Controls.Charts.DomainChartSeriesPointerEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _seriesPointerDown(this, xfArgs_);
        }

        private DomainChartSeriesPointerEventHandler _seriesPointerDown;
        event DomainChartSeriesPointerEventHandler IXamDomainChartImplementation.SeriesPointerDown
        {
            add
            {
                var oldValue_ = this._seriesPointerDown;
                this._seriesPointerDown += value;
                if (this._seriesPointerDown != null && oldValue_ == null)
                {
                    // Subscribes to the native SeriesPointerDown only when the first Forms handler
                    // arrives.
                    this.NativeElement.SeriesPointerDown += this.OnNativeElement_SeriesPointerDown;
                }
            }
            remove
            {
                var oldValue_ = this._seriesPointerDown;
                this._seriesPointerDown -= value;
                if (this._seriesPointerDown == null && oldValue_ != null)
                {
                    this.NativeElement.SeriesPointerDown -= this.OnNativeElement_SeriesPointerDown;
                }
            }
        }
        #endregion //IXamDomainChartImplementation.SeriesPointerDown event member.

        #region IXamDomainChartImplementation.SeriesPointerEnter event member.

        /// <summary>
        /// Pointer-enter counterpart of the SeriesPointerDown forwarding, with its own delegate and
        /// native subscription.
        /// </summary>
        private void OnNativeElement_SeriesPointerEnter(object sender, APIInternal.DomainChartSeriesPointerEventArgs args)
        {
            var xfArgs_ = (Controls.Charts.DomainChartSeriesPointerEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _seriesPointerEnter(this, xfArgs_);
        }

        private DomainChartSeriesPointerEventHandler _seriesPointerEnter;
        event DomainChartSeriesPointerEventHandler IXamDomainChartImplementation.SeriesPointerEnter
        {
            add
            {
                var oldValue_ = this._seriesPointerEnter;
                this._seriesPointerEnter += value;
                if (this._seriesPointerEnter != null && oldValue_ == null)
                {
                    this.NativeElement.SeriesPointerEnter += this.OnNativeElement_SeriesPointerEnter;
                }
            }
            remove
            {
                var oldValue_ = this._seriesPointerEnter;
                this._seriesPointerEnter -= value;
                if (this._seriesPointerEnter == null && oldValue_ != null)
                {
                    this.NativeElement.SeriesPointerEnter -= this.OnNativeElement_SeriesPointerEnter;
                }
            }
        }
        #endregion //IXamDomainChartImplementation.SeriesPointerEnter event member.

        #region IXamDomainChartImplementation.SeriesPointerLeave event member.

        /// <summary>
        /// Pointer-leave counterpart, hooked and unhooked independently of the other pointer
        /// events.
        /// </summary>
        private void OnNativeElement_SeriesPointerLeave(object sender, APIInternal.DomainChartSeriesPointerEventArgs args)
        {
            var xfArgs_ = (Controls.Charts.DomainChartSeriesPointerEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _seriesPointerLeave(this, xfArgs_);
        }

        private DomainChartSeriesPointerEventHandler _seriesPointerLeave;
        event DomainChartSeriesPointerEventHandler IXamDomainChartImplementation.SeriesPointerLeave
        {
            add
            {
                var oldValue_ = this._seriesPointerLeave;
                this._seriesPointerLeave += value;
                if (this._seriesPointerLeave != null && oldValue_ == null)
                {
                    this.NativeElement.SeriesPointerLeave += this.OnNativeElement_SeriesPointerLeave;
                }
            }
            remove
            {
                var oldValue_ = this._seriesPointerLeave;
                this._seriesPointerLeave -= value;
                if (this._seriesPointerLeave == null && oldValue_ != null)
                {
                    this.NativeElement.SeriesPointerLeave -= this.OnNativeElement_SeriesPointerLeave;
                }
            }
        }
        #endregion //IXamDomainChartImplementation.SeriesPointerLeave event member.

        #region IXamDomainChartImplementation.SeriesPointerMove event member.

        /// <summary>
        /// Pointer-move counterpart, also hooked on the native view only while a Forms handler
        /// exists.
        /// </summary>
        private void OnNativeElement_SeriesPointerMove(object sender, APIInternal.DomainChartSeriesPointerEventArgs args)
        {
            var xfArgs_ = (Controls.Charts.DomainChartSeriesPointerEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _seriesPointerMove(this, xfArgs_);
        }

        private DomainChartSeriesPointerEventHandler _seriesPointerMove;
        event DomainChartSeriesPointerEventHandler IXamDomainChartImplementation.SeriesPointerMove
        {
            add
            {
                var oldValue_ = this._seriesPointerMove;
                this._seriesPointerMove += value;
                if (this._seriesPointerMove != null && oldValue_ == null)
                {
                    this.NativeElement.SeriesPointerMove += this.OnNativeElement_SeriesPointerMove;
                }
            }
            remove
            {
                var oldValue_ = this._seriesPointerMove;
                this._seriesPointerMove -= value;
                if (this._seriesPointerMove == null && oldValue_ != null)
                {
                    this.NativeElement.SeriesPointerMove -= this.OnNativeElement_SeriesPointerMove;
                }
            }
        }
        #endregion //IXamDomainChartImplementation.SeriesPointerMove event member.

        #region IXamDomainChartImplementation.SeriesPointerUp event member.

        /// <summary>
        /// Pointer-up counterpart, following the same first-add and last-remove rule.
        /// </summary>
        private void OnNativeElement_SeriesPointerUp(object sender, APIInternal.DomainChartSeriesPointerEventArgs args)
        {
            var xfArgs_ = (Controls.Charts.DomainChartSeriesPointerEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _seriesPointerUp(this, xfArgs_);
        }

        private DomainChartSeriesPointerEventHandler _seriesPointerUp;
        event DomainChartSeriesPointerEventHandler IXamDomainChartImplementation.SeriesPointerUp
        {
            add
            {
                var oldValue_ = this._seriesPointerUp;
                this._seriesPointerUp += value;
                if (this._seriesPointerUp != null && oldValue_ == null)
                {
                    this.NativeElement.SeriesPointerUp += this.OnNativeElement_SeriesPointerUp;
                }
            }
            remove
            {
                var oldValue_ = this._seriesPointerUp;
                this._seriesPointerUp -= value;
                if (this._seriesPointerUp == null && oldValue_ != null)
                {
                    this.NativeElement.SeriesPointerUp -= this.OnNativeElement_SeriesPointerUp;
                }
            }
        }
        #endregion //IXamDomainChartImplementation.SeriesPointerUp event member.

        #region IXamDomainChartImplementation.SeriesRemoved event member.

        /// <summary>
        /// Mirrors SeriesAdded for removed series, converting the native ChartSeriesEventArgs
        /// before raising the Forms event.
        /// </summary>
        private void OnNativeElement_SeriesRemoved(object sender, APIInternal.ChartSeriesEventArgs args)
        {
            var xfArgs_ = (Controls.Charts.ChartSeriesEventArgs)WidgetUtilities.FromNativeToXfObject(args);
            _seriesRemoved(this, xfArgs_);
        }

        private ChartSeriesEventHandler _seriesRemoved;
        event ChartSeriesEventHandler IXamDomainChartImplementation.SeriesRemoved
        {
            add
            {
                var oldValue_ = this._seriesRemoved;
                this._seriesRemoved += value;
                if (this._seriesRemoved != null && oldValue_ == null)
                {
                    this.NativeElement.SeriesRemoved += this.OnNativeElement_SeriesRemoved;
                }
            }
            remove
            {
                var oldValue_ = this._seriesRemoved;
                this._seriesRemoved -= value;
                if (this._seriesRemoved == null && oldValue_ != null)
                {
                    // Unhooked only when the last Forms SeriesRemoved handler has been removed.
                    this.NativeElement.SeriesRemoved -= this.OnNativeElement_SeriesRemoved;
                }
            }
        }
        #endregion //IXamDomainChartImplementation.SeriesRemoved event member.

        #endregion IXamDomainChartImplementation explicit => TNative protocol implementation.
    }
}
