/*
 * Keeps a Xamarin.Forms XamLinearGauge element and a native LinearGaugeView in step. It pushes
 * element property values down to the native view and pulls a few computed values (actual minimum
 * and maximum, actual pixel scaling ratio, animation state, transition progress and value) back
 * up. It also mirrors three lists (range brushes, range outlines and ranges) through
 * CollectionMediator instances. An element is attached through the XamarinFormElement setter or
 * SetSource, which runs OnElementChanged to tear down the old element's list syncs and event
 * hooks, hand the native view to the new element, replay its set properties, subscribe to both
 * sides and then do a full read-back. A shared marker, _currentInternalPropertyChanged, drops a
 * change that echoes back under the same mapped name while it is still being forwarded, and the
 * label and value events are forwarded from the native view only while handlers are attached on
 * this side.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Controls;
using Infragistics.Controls.Gauges;
using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.VisualData;
using Xamarin.Forms;
using Infragistics;
using Infragistics.Collections;
using Infragistics.Core.Graphics;
using Infragistics.Portable.Gauges.VisualData;
using Infragistics.XamarinForms.Controls.Gauges;

namespace Infragistics.XamarinForms.Controls.Gauges {
    
    
    /// <summary>
    /// Required mediator type for an object associated with XamLinearGauge
    /// </summary>
    /// <typeparam name="TElement">The type of the Xamarin Form element to which this mediator corresponds</typeparam>
    /// <typeparam name="TNative">The type of the native control to which this mediator corresponds</typeparam>
    internal class XamLinearGaugeMediator<TElement, TNative> : IMediator, System.IDisposable, IXFMediator, IXamLinearGaugeImplementation where TElement : XamLinearGauge where TNative : LinearGaugeView {
        
        /// <summary>
        /// Holds the outgoing element only while the setter runs OnElementChanged, and is null at
        /// all other times. The ranges mediator's parent-clearing callback uses it to tell whether
        /// a range is still parented to the element being replaced.
        /// </summary>
        internal TElement _previousXfElement;
        
        /// <summary>
        /// Mapped name of the property currently being forwarded in either direction. A
        /// notification whose mapped name equals it is ignored. The starting value matches none of
        /// the names handled by the switches below.
        /// </summary>
        private string _currentInternalPropertyChanged = "{_Nothing_}";
        
        /// <summary>
        /// Mirrors the element's RangeBrushes list into the native RangeBrushes list. It is null
        /// while no element is attached or when either list is null.
        /// </summary>
        private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> _rangeBrushesMediator;
        
        /// <summary>
        /// Mirrors the element's RangeOutlines list into the native RangeOutlines list. It follows
        /// the same null rules as _rangeBrushesMediator.
        /// </summary>
        private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> _rangeOutlinesMediator;
        
        /// <summary>
        /// Mirrors the element's Ranges into the native Ranges. The third type argument is the XF
        /// range type that the parent-tracking callbacks in CreateRangesMediator work with.
        /// </summary>
        private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Controls.Gauges.LinearGraphRange, Infragistics.Controls.Gauges.LinearGraphRange, Infragistics.XamarinForms.Controls.Gauges.LinearGraphRange> _rangesMediator;
        
        /// <summary>
        /// Backing field for XamarinFormElement. OnElementChanged is run from the setter each time
        /// it changes to a different instance.
        /// </summary>
        private TElement _xamarinFormElement;
        
        /// <summary>
        /// Fixed at construction. Every forwarded property, method call and event goes to or comes
        /// from this view.
        /// </summary>
        internal readonly TNative NativeElement;
        
        /// <summary>
        /// Passed as the mode flag when the matching CollectionMediator is built. None of these
        /// three flags is reassigned in this class, so every list sync here is created with true.
        /// </summary>
        private bool IsTwoWayRangeBrushesMediator = true;
        
        private bool IsTwoWayRangeOutlinesMediator = true;
        
        private bool IsTwoWayRangesMediator = true;
        
        /// <summary>
        /// Only stores the native view. No element is attached, and nothing is synchronized, until
        /// SetSource or the XamarinFormElement setter supplies one.
        /// </summary>
        internal XamLinearGaugeMediator(TNative native) {
            this.NativeElement = native;
        }
        
        /// <summary>
        /// Detaches by running OnElementChanged with the current element as old and null as new.
        /// This disposes the list syncs, unhooks both PropertyChanged handlers and clears the
        /// element's ConcreteObject if it still points here. _previousXfElement stays null on this
        /// path, so the ranges callback compares parents against XamarinFormElement, which still
        /// returns the element being detached.
        /// </summary>
        void System.IDisposable.Dispose() {
            if ((_xamarinFormElement != null)) {
                this.OnElementChanged(this._xamarinFormElement, default(TElement));
            }
        }
        
        /// <summary>
        /// The XF element is the source side of this mediator.
        /// </summary>
        object IMediator.Source {
            get {
                return this._xamarinFormElement;
            }
        }
        
        /// <summary>
        /// The native view is the target side of this mediator.
        /// </summary>
        object IMediator.Target {
            get {
                return this.NativeElement;
            }
        }
        
        /// <summary>
        /// Maps native property names to a shared internal name, so related notifications share one
        /// re-entrancy key. For example, native "FontFamily", "FontSize" and "FontStyle" all become
        /// "Font". Static fields of a generic class exist once per closed type, so each
        /// TElement/TNative pair gets its own tables.
        /// </summary>
        internal static readonly System.Collections.Generic.IDictionary<string, string> NativeToInternalTable = new ConcurrentDictionary<string, string>();
        
        /// <summary>
        /// Same mapping for element names. The element calls its style property "FontAttributes"
        /// where the native view uses "FontStyle", so both tables still resolve to the one key
        /// "Font".
        /// </summary>
        internal static readonly System.Collections.Generic.IDictionary<string, string> XfToInternalTable = new ConcurrentDictionary<string, string>();
        
        /// <summary>
        /// Runs once per closed generic type, before first use, to fill both tables. For example,
        /// while an element FontSize change is being forwarded under the key "Font", a native
        /// FontFamily or FontStyle notification also maps to "Font" and is dropped.
        /// </summary>
        static XamLinearGaugeMediator() {
            NativeToInternalTable.Add("FontFamily", "Font");
            XfToInternalTable.Add("FontFamily", "Font");
            NativeToInternalTable.Add("FontSize", "Font");
            XfToInternalTable.Add("FontSize", "Font");
            NativeToInternalTable.Add("FontStyle", "Font");
            XfToInternalTable.Add("FontAttributes", "Font");
            Infragistics.XamarinForms.Controls.Gauges.GaugeXfRendererExternalObjectRegistration.Init();
        }
        
        /// <summary>
        /// Assigning a different instance runs the whole teardown and attach sequence in
        /// OnElementChanged.
        /// </summary>
        internal TElement XamarinFormElement {
            get {
                return this._xamarinFormElement;
            }
            set {
                // Reference inequality check: assigning the element that is already attached does
                // nothing.
                if ((value != this._xamarinFormElement)) {
                    TElement old = this._xamarinFormElement;
                    this._xamarinFormElement = value;
                    try  {
                        // While OnElementChanged runs, XamarinFormElement already returns the new
                        // element and _previousXfElement returns the old one. For example, when
                        // switching from gauge A to gauge B, the ranges callback sees A here and B
                        // from the property.
                        this._previousXfElement = old;
                        this.OnElementChanged(old, value);
                    }
                    finally {
                        // Cleared in finally so the outgoing element is not held after the swap,
                        // even if OnElementChanged throws.
                        this._previousXfElement = null;
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns null unless both lists exist. It is used by OnElementChanged when an element
        /// attaches, and it is passed as the factory when the element's RangeBrushes list is
        /// replaced.
        /// </summary>
        private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> CreateRangeBrushesMediator(IList<Infragistics.XamarinForms.Brush> source, IList<Infragistics.Core.Graphics.Brush> target) {
            if (((source != null) 
                        && (target != null))) {
                return new Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(source, target, IsTwoWayRangeBrushesMediator, ((p) =>  {
                    // XF to native: the XF brush goes to its internal form, then to a core
                    // graphics brush.
                    return Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(p));
                }), ((n) =>  {
                    // Native to XF: the same chain in reverse.
                    return Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(n));
                }));
            }
            return null;
        }
        
        /// <summary>
        /// Same construction as CreateRangeBrushesMediator, applied to the outline lists and using
        /// its own mode flag. It returns null unless both lists exist.
        /// </summary>
        private Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> CreateRangeOutlinesMediator(IList<Infragistics.XamarinForms.Brush> source, IList<Infragistics.Core.Graphics.Brush> target) {
            if (((source != null) 
                        && (target != null))) {
                return new Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(source, target, IsTwoWayRangeOutlinesMediator, ((p) =>  {
                    return Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(p));
                }), ((n) =>  {
                    return Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(n));
                }));
            }
            return null;
        }
        
        /// <summary>
        /// Returns null unless both lists exist. Besides the two item converters, it supplies two
        /// callbacks. The first parents an XF range to the current element. The second clears a
        /// range's parent only when the range is still owned by the element being mediated.
        /// </summary>
        private Infragistics.Collections.CollectionMediator<LinearGraphRange, Infragistics.Controls.Gauges.LinearGraphRange, LinearGraphRange> CreateRangesMediator(IList<LinearGraphRange> source, IList<Infragistics.Controls.Gauges.LinearGraphRange> target) {
            if (((source != null) 
                        && (target != null))) {
                return new Infragistics.Collections.CollectionMediator<LinearGraphRange, Infragistics.Controls.Gauges.LinearGraphRange, LinearGraphRange>(source, target, IsTwoWayRangesMediator, ((xf, native) =>  {
                    Xamarin.Forms.Element element = (xf as Xamarin.Forms.Element);
                    if ((element != null)) {
                        // During a swap this is already the new element, so ranges become children
                        // of it.
                        element.Parent = (Xamarin.Forms.Element)(this.XamarinFormElement);
                    }
                    return xf;
                }), ((m) =>  {
                    Xamarin.Forms.Element element = m;
                    if ((element != null)) {
                        Xamarin.Forms.Element ownerWhileSync = element.Parent;
                        // During a swap the owner to compare against is the outgoing element.
                        // Otherwise it is the attached one.
                        TElement oldElement = (this._previousXfElement == null) 
                                    ? this.XamarinFormElement
                                    : this._previousXfElement;
                        // A range whose Parent is now some other element keeps that parent; only
                        // this gauge's own link is cleared.
                        if ((ownerWhileSync == oldElement)) {
                            element.Parent = null;
                        }
                    }
                }), ((p) =>  {
                    // XF range to native range, through the shared XF-to-native object lookup.
                    return ((global::Infragistics.Controls.Gauges.LinearGraphRange)(Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(p)));
                }), ((n) =>  {
                    // Native range to XF range, fetching an existing XF wrapper or creating one.
                    return ((LinearGraphRange)(ExternalObjectFactory.GetOrCreateXf(n, null)));
                }));
            }
            return null;
        }
        
        /// <summary>
        /// Pass-through to the native view; the string result needs no conversion.
        /// </summary>
        string IXamLinearGaugeImplementation.ExportSerializedVisualData() {
            return this.NativeElement.ExportSerializedVisualData();
        }
        
        /// <summary>
        /// Pass-through that returns the native visual data object unchanged.
        /// </summary>
        Infragistics.Portable.Gauges.VisualData.LinearGaugeVisualData IXamLinearGaugeImplementation.ExportVisualData() {
            return this.NativeElement.ExportVisualData();
        }
        
        /// <summary>
        /// Pass-through to the native view.
        /// </summary>
        void IXamLinearGaugeImplementation.Flush() {
            this.NativeElement.Flush();
        }
        
        /// <summary>
        /// The point is converted from XF coordinates to the native point type, in pixel units, before hit-testing.
        /// </summary>
        double IXamLinearGaugeImplementation.GetValueForPoint(Xamarin.Forms.Point point) {
            // Conversion chain: the XF point goes to its internal form, then to a core point, then
            // is scaled to pixel units. The returned double is not converted.
            return this.NativeElement.GetValueForPoint(Infragistics.XamarinForms.Controls.XFAPIConverter.ToPixelUnits(Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(point))));
        }
        
        bool IXamLinearGaugeImplementation.NeedleContainsPoint(Xamarin.Forms.Point point) {
            // Same point conversion as GetValueForPoint before the native hit test.
            return this.NativeElement.NeedleContainsPoint(Infragistics.XamarinForms.Controls.XFAPIConverter.ToPixelUnits(Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(point))));
        }
        
        bool IXamLinearGaugeImplementation.NeedleContainsPoint(Xamarin.Forms.Point point, bool isFinger) {
            // Same point conversion; isFinger is passed through unchanged.
            return this.NativeElement.NeedleContainsPoint(Infragistics.XamarinForms.Controls.XFAPIConverter.ToPixelUnits(Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(point))), isFinger);
        }
        
        /// <summary>
        /// Either argument may be null: null to element attaches, element to element swaps, and
        /// element to null detaches. The order matters. Old list syncs are disposed first. The
        /// native view and implementation are handed over, new syncs are created and filled, and
        /// old handlers are removed. Set properties are then replayed before new handlers are
        /// added, and a full read-back comes last.
        /// </summary>
        protected virtual void OnElementChanged(TElement oldElement, TElement newElement) {
            // Dispose of all Collection syncs
            if ((this._rangeBrushesMediator != null)) {
                ((Infragistics.Collections.CollectionSynchronizerBase<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>)(this._rangeBrushesMediator)).Dispose();
                // Nulled so the field never keeps a disposed mediator. With no new element it
                // stays null.
                this._rangeBrushesMediator = null;
            }
            if ((this._rangeOutlinesMediator != null)) {
                ((Infragistics.Collections.CollectionSynchronizerBase<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>)(this._rangeOutlinesMediator)).Dispose();
                // Same disposal and reset for the outline sync.
                this._rangeOutlinesMediator = null;
            }
            if ((this._rangesMediator != null)) {
                ((Infragistics.Collections.CollectionSynchronizerBase<LinearGraphRange, Infragistics.Controls.Gauges.LinearGraphRange>)(this._rangesMediator)).Dispose();
                // Same disposal and reset for the ranges sync.
                this._rangesMediator = null;
            }
            // The link is released only if the old element still points at this native view, so a
            // link set up by another mediator is left alone.
            if (((oldElement != null) 
                        && (oldElement.ConcreteObject == this.NativeElement))) {
                oldElement.ConcreteObject = null;
            }
            if ((newElement != null)) {
                // Gives the new element its native counterpart.
                newElement.ConcreteObject = this.NativeElement;
            }
            // Assigned even when newElement is null, which clears the native side's back-reference
            // to the element.
            this.NativeElement.Implementation.XfExternalObject = newElement;
            if ((oldElement != null)) {
                // Hands the element the IXamLinearGaugeImplementation it calls for methods and
                // events. Null detaches it, and this mediator attaches it.
                oldElement.InitializeImplementation(null);
            }
            if ((newElement != null)) {
                newElement.InitializeImplementation(this);
            }
            // Create collection syncs if the new element is set
            if ((newElement != null)) {
                // Each create method returns null if either list is null, in which case that
                // collection is not synchronized.
                this._rangeBrushesMediator = this.CreateRangeBrushesMediator(newElement.RangeBrushes, this.NativeElement.RangeBrushes);
                this._rangeOutlinesMediator = this.CreateRangeOutlinesMediator(newElement.RangeOutlines, this.NativeElement.RangeOutlines);
                this._rangesMediator = this.CreateRangesMediator(newElement.Ranges, this.NativeElement.Ranges);
            }
            // Each sync copies its XF list into the native list, so the native lists match the
            // element before properties are replayed.
            if ((newElement != null)) {
                // If element is not null, update from source
                Infragistics.Portable.Runtime.ICollectionMediator rangeBrushesCollectionMediator = this._rangeBrushesMediator;
                Infragistics.Portable.Runtime.ICollectionMediator rangeOutlinesCollectionMediator = this._rangeOutlinesMediator;
                Infragistics.Portable.Runtime.ICollectionMediator rangesCollectionMediator = this._rangesMediator;
                if ((rangeBrushesCollectionMediator != null)) {
                    rangeBrushesCollectionMediator.UpdateFromSource();
                }
                if ((rangeOutlinesCollectionMediator != null)) {
                    rangeOutlinesCollectionMediator.UpdateFromSource();
                }
                if ((rangesCollectionMediator != null)) {
                    rangesCollectionMediator.UpdateFromSource();
                }
            }
            if ((oldElement != null)) {
                ((System.ComponentModel.INotifyPropertyChanged)(oldElement)).PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.OnElementPropertyChanged);
            }
            // The native handler is removed only when an old element existed, mirroring the add
            // below, which needs a new element. For example, null to A adds one handler, A to B
            // removes one and adds one, and B to null removes one.
            if (((oldElement != null) 
                        && (this.NativeElement != null))) {
                ((System.ComponentModel.INotifyPropertyChanged)(this.NativeElement)).PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.OnNativePropertyChanged);
            }
            if ((newElement != null)) {
                // Takes a snapshot of the names so the loop walks a fixed list. Each name is
                // replayed straight into the string overload, which bypasses the mapping tables
                // and the re-entrancy marker.
                System.Collections.Generic.List<string> collect = new System.Collections.Generic.List<string>(((Infragistics.XamarinForms.Controls.ViewBase)(newElement)).GetPropertiesWithValues());
                foreach(string key in collect) {
                    // No PropertyChanged handler of this mediator is attached to either side yet,
                    // so changes raised while the native view is being set here are not echoed
                    // back.
                    this.OnElementPropertyChanged(key);
                }
            }
            if ((newElement != null)) {
                ((System.ComponentModel.INotifyPropertyChanged)(newElement)).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.OnElementPropertyChanged);
            }
            if (((newElement != null) 
                        && (this.NativeElement != null))) {
                ((System.ComponentModel.INotifyPropertyChanged)(this.NativeElement)).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.OnNativePropertyChanged);
            }
            // Refresh everything
            if ((newElement != null)) {
                // An empty name makes the read-back write all six computed values to the element
                // at once.
                this.OnNativePropertyChanged(string.Empty);
            }
        }
        
        /// <summary>
        /// Element PropertyChanged entry point. It maps the name through XfToInternalTable, drops
        /// the notification if that mapped name is already being forwarded, and otherwise forwards
        /// it with the marker set.
        /// </summary>
        private void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if ((this.XamarinFormElement == null)) {
                return;
            }
            // A null name is looked up as an empty string.
            string propertyName = (e.PropertyName ?? "");
            if ((XfToInternalTable.Count > 0)) {
                // TryGetValue sets the out value to null on a miss, so the raw name is restored.
                // For example, "FontSize" becomes "Font", while "Value" is not in the table and
                // stays "Value".
                if ((!(XfToInternalTable.TryGetValue(propertyName, out propertyName)))) {
                    propertyName = e.PropertyName;
                }
            }
            // Echo suppression: an element Value write sets the marker to "Value", the native view
            // then raises "Value", and the native handler sees the same key and stops.
            if ((propertyName == this._currentInternalPropertyChanged)) {
                return;
            }
            // The previous marker is saved and restored in finally. Nested changes under a
            // different key are still forwarded, and the marker unwinds correctly even if
            // forwarding throws.
            string cache = this._currentInternalPropertyChanged;
            this._currentInternalPropertyChanged = propertyName;
            try {
                // The raw name is passed on, not the mapped one, so the switch sees names such as
                // "FontSize" and not "Font".
                this.OnElementPropertyChanged(e.PropertyName);
            }
            finally {
                this._currentInternalPropertyChanged = cache;
            }
        }
        
        /// <summary>
        /// Copies one element property onto the native view. Brushes go through the internal and
        /// core conversions, and the two enums are cast numerically. Font attributes go through a
        /// platform converter, and the three list properties rebuild their syncs. Unhandled names,
        /// including null, match no case and do nothing.
        /// </summary>
        internal virtual void OnElementPropertyChanged(string propertyName) {
            switch (propertyName) {
                case "BackingBrush":
                    // The same two-step brush conversion is used by every brush property in this
                    // switch.
                    this.NativeElement.BackingBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal((this.XamarinFormElement.BackingBrush)));
                    break;
                case "BackingInnerExtent":
                    this.NativeElement.BackingInnerExtent = (this.XamarinFormElement.BackingInnerExtent);
                    break;
                case "BackingOuterExtent":
                    this.NativeElement.BackingOuterExtent = (this.XamarinFormElement.BackingOuterExtent);
                    break;
                case "BackingOutline":
                    this.NativeElement.BackingOutline = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal((this.XamarinFormElement.BackingOutline)));
                    break;
                case "BackingStrokeThickness":
                    this.NativeElement.BackingStrokeThickness = (this.XamarinFormElement.BackingStrokeThickness);
                    break;
                case "FontFamily":
                    this.NativeElement.FontFamily = (this.XamarinFormElement.FontFamily);
                    break;
                case "FontSize":
                    this.NativeElement.FontSize = (this.XamarinFormElement.FontSize);
                    break;
                case "FontAttributes":
                    // The element's FontAttributes becomes the native FontStyle through the
                    // platform typeface-style converter, not a cast.
                    this.NativeElement.FontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle((this.XamarinFormElement.FontAttributes));
                    break;
                case "FontBrush":
                    this.NativeElement.FontBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal((this.XamarinFormElement.FontBrush)));
                    break;
                case "Interval":
                    this.NativeElement.Interval = (this.XamarinFormElement.Interval);
                    break;
                case "IsNeedleDraggingEnabled":
                    this.NativeElement.IsNeedleDraggingEnabled = (this.XamarinFormElement.IsNeedleDraggingEnabled);
                    break;
                case "IsScaleInverted":
                    this.NativeElement.IsScaleInverted = (this.XamarinFormElement.IsScaleInverted);
                    break;
                case "LabelExtent":
                    this.NativeElement.LabelExtent = (this.XamarinFormElement.LabelExtent);
                    break;
                case "LabelInterval":
                    this.NativeElement.LabelInterval = (this.XamarinFormElement.LabelInterval);
                    break;
                case "LabelsPostInitial":
                    this.NativeElement.LabelsPostInitial = (this.XamarinFormElement.LabelsPostInitial);
                    break;
                case "LabelsPreTerminal":
                    this.NativeElement.LabelsPreTerminal = (this.XamarinFormElement.LabelsPreTerminal);
                    break;
                case "MaximumValue":
                    this.NativeElement.MaximumValue = (this.XamarinFormElement.MaximumValue);
                    break;
                case "MinimumValue":
                    this.NativeElement.MinimumValue = (this.XamarinFormElement.MinimumValue);
                    break;
                case "MinorTickBrush":
                    this.NativeElement.MinorTickBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal((this.XamarinFormElement.MinorTickBrush)));
                    break;
                case "MinorTickCount":
                    this.NativeElement.MinorTickCount = (this.XamarinFormElement.MinorTickCount);
                    break;
                case "MinorTickEndExtent":
                    this.NativeElement.MinorTickEndExtent = (this.XamarinFormElement.MinorTickEndExtent);
                    break;
                case "MinorTickStartExtent":
                    this.NativeElement.MinorTickStartExtent = (this.XamarinFormElement.MinorTickStartExtent);
                    break;
                case "MinorTickStrokeThickness":
                    this.NativeElement.MinorTickStrokeThickness = (this.XamarinFormElement.MinorTickStrokeThickness);
                    break;
                case "NeedleBreadth":
                    this.NativeElement.NeedleBreadth = (this.XamarinFormElement.NeedleBreadth);
                    break;
                case "NeedleBrush":
                    this.NativeElement.NeedleBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal((this.XamarinFormElement.NeedleBrush)));
                    break;
                case "NeedleInnerBaseWidth":
                    this.NativeElement.NeedleInnerBaseWidth = (this.XamarinFormElement.NeedleInnerBaseWidth);
                    break;
                case "NeedleInnerExtent":
                    this.NativeElement.NeedleInnerExtent = (this.XamarinFormElement.NeedleInnerExtent);
                    break;
                case "NeedleInnerPointExtent":
                    this.NativeElement.NeedleInnerPointExtent = (this.XamarinFormElement.NeedleInnerPointExtent);
                    break;
                case "NeedleInnerPointWidth":
                    this.NativeElement.NeedleInnerPointWidth = (this.XamarinFormElement.NeedleInnerPointWidth);
                    break;
                case "NeedleName":
                    this.NativeElement.NeedleName = (this.XamarinFormElement.NeedleName);
                    break;
                case "NeedleOuterBaseWidth":
                    this.NativeElement.NeedleOuterBaseWidth = (this.XamarinFormElement.NeedleOuterBaseWidth);
                    break;
                case "NeedleOuterExtent":
                    this.NativeElement.NeedleOuterExtent = (this.XamarinFormElement.NeedleOuterExtent);
                    break;
                case "NeedleOuterPointExtent":
                    this.NativeElement.NeedleOuterPointExtent = (this.XamarinFormElement.NeedleOuterPointExtent);
                    break;
                case "NeedleOuterPointWidth":
                    this.NativeElement.NeedleOuterPointWidth = (this.XamarinFormElement.NeedleOuterPointWidth);
                    break;
                case "NeedleOutline":
                    this.NativeElement.NeedleOutline = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal((this.XamarinFormElement.NeedleOutline)));
                    break;
                case "NeedleShape":
                    // Numeric enum cast, so element and native shapes correspond by underlying
                    // value.
                    this.NativeElement.NeedleShape = (Infragistics.Controls.Gauges.LinearGraphNeedleShape)(this.XamarinFormElement.NeedleShape);
                    break;
                case "NeedleStrokeThickness":
                    this.NativeElement.NeedleStrokeThickness = (this.XamarinFormElement.NeedleStrokeThickness);
                    break;
                case "Orientation":
                    // Numeric enum cast between the two orientation types, as for NeedleShape.
                    this.NativeElement.Orientation = (Infragistics.Controls.Gauges.LinearScaleOrientation)(this.XamarinFormElement.Orientation);
                    break;
                case "PixelScalingRatio":
                    this.NativeElement.PixelScalingRatio = (this.XamarinFormElement.PixelScalingRatio);
                    break;
                case "RangeBrushes":
                    // The element's list was replaced. The mediator field is passed by ref so the
                    // helper can put a new sync there, with CreateRangeBrushesMediator supplied to
                    // build it. The returned list becomes the native RangeBrushes.
                    this.NativeElement.RangeBrushes = ((Infragistics.Controls.BrushCollection)(ExternalObjectFactory.OnXfCollectionPropertyChanged<Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>, Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(ref this._rangeBrushesMediator, this.XamarinFormElement.RangeBrushes, this.NativeElement.RangeBrushes, true, this.CreateRangeBrushesMediator, this.NativeElement.Context)));
                    break;
                case "RangeInnerExtent":
                    this.NativeElement.RangeInnerExtent = (this.XamarinFormElement.RangeInnerExtent);
                    break;
                case "RangeOuterExtent":
                    this.NativeElement.RangeOuterExtent = (this.XamarinFormElement.RangeOuterExtent);
                    break;
                case "RangeOutlines":
                    // Same replacement path for the outline list and its sync field.
                    this.NativeElement.RangeOutlines = ((Infragistics.Controls.BrushCollection)(ExternalObjectFactory.OnXfCollectionPropertyChanged<Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>, Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(ref this._rangeOutlinesMediator, this.XamarinFormElement.RangeOutlines, this.NativeElement.RangeOutlines, true, this.CreateRangeOutlinesMediator, this.NativeElement.Context)));
                    break;
                case "Ranges":
                    // Same replacement path for ranges. The sync it builds carries the
                    // parent-tracking callbacks from CreateRangesMediator.
                    this.NativeElement.Ranges = ((Infragistics.Controls.Gauges.LinearGraphRangeCollection)(ExternalObjectFactory.OnXfCollectionPropertyChanged<Infragistics.Collections.CollectionMediator<Infragistics.XamarinForms.Controls.Gauges.LinearGraphRange, Infragistics.Controls.Gauges.LinearGraphRange, Infragistics.XamarinForms.Controls.Gauges.LinearGraphRange>, Infragistics.XamarinForms.Controls.Gauges.LinearGraphRange, Infragistics.Controls.Gauges.LinearGraphRange>(ref this._rangesMediator, this.XamarinFormElement.Ranges, this.NativeElement.Ranges, true, this.CreateRangesMediator, this.NativeElement.Context)));
                    break;
                case "ScaleBrush":
                    this.NativeElement.ScaleBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal((this.XamarinFormElement.ScaleBrush)));
                    break;
                case "ScaleEndExtent":
                    this.NativeElement.ScaleEndExtent = (this.XamarinFormElement.ScaleEndExtent);
                    break;
                case "ScaleInnerExtent":
                    this.NativeElement.ScaleInnerExtent = (this.XamarinFormElement.ScaleInnerExtent);
                    break;
                case "ScaleOuterExtent":
                    this.NativeElement.ScaleOuterExtent = (this.XamarinFormElement.ScaleOuterExtent);
                    break;
                case "ScaleOutline":
                    this.NativeElement.ScaleOutline = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal((this.XamarinFormElement.ScaleOutline)));
                    break;
                case "ScaleStartExtent":
                    this.NativeElement.ScaleStartExtent = (this.XamarinFormElement.ScaleStartExtent);
                    break;
                case "ScaleStrokeThickness":
                    this.NativeElement.ScaleStrokeThickness = (this.XamarinFormElement.ScaleStrokeThickness);
                    break;
                case "TickBrush":
                    this.NativeElement.TickBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal((this.XamarinFormElement.TickBrush)));
                    break;
                case "TickEndExtent":
                    this.NativeElement.TickEndExtent = (this.XamarinFormElement.TickEndExtent);
                    break;
                case "TicksPostInitial":
                    this.NativeElement.TicksPostInitial = (this.XamarinFormElement.TicksPostInitial);
                    break;
                case "TicksPreTerminal":
                    this.NativeElement.TicksPreTerminal = (this.XamarinFormElement.TicksPreTerminal);
                    break;
                case "TickStartExtent":
                    this.NativeElement.TickStartExtent = (this.XamarinFormElement.TickStartExtent);
                    break;
                case "TickStrokeThickness":
                    this.NativeElement.TickStrokeThickness = (this.XamarinFormElement.TickStrokeThickness);
                    break;
                case "TransitionDuration":
                    this.NativeElement.TransitionDuration = (this.XamarinFormElement.TransitionDuration);
                    break;
                case "Value":
                    // The native view reports this Value back under the same key, and the marker
                    // drops that echo.
                    this.NativeElement.Value = (this.XamarinFormElement.Value);
                    break;
            }
        }
        
        /// <summary>
        /// Native PropertyChanged entry point. It uses the same guard as the element side, but maps
        /// names through NativeToInternalTable. For example, native "FontStyle" becomes "Font".
        /// </summary>
        private void OnNativePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if ((this.XamarinFormElement == null)) {
                return;
            }
            string propertyName = (e.PropertyName ?? "");
            if ((NativeToInternalTable.Count > 0)) {
                // On a miss, TryGetValue leaves null, so the raw name is restored.
                if ((!(NativeToInternalTable.TryGetValue(propertyName, out propertyName)))) {
                    propertyName = e.PropertyName;
                }
            }
            // Drops native notifications caused by this mediator's own writes while their key is
            // active.
            if ((propertyName == this._currentInternalPropertyChanged)) {
                return;
            }
            // Saved and restored in finally so nested forwarding unwinds to the prior key.
            string cache = this._currentInternalPropertyChanged;
            this._currentInternalPropertyChanged = propertyName;
            try {
                this.OnNativePropertyChanged(e.PropertyName);
            }
            finally {
                this._currentInternalPropertyChanged = cache;
            }
        }
        
        /// <summary>
        /// Copies the native view's computed values onto the element. The five Actual, Animating
        /// and TransitionProgress values are set through property keys, meaning they are read-only
        /// on the element, while Value uses its public ValueProperty. Only these six names are
        /// handled.
        /// </summary>
        internal virtual void OnNativePropertyChanged(string propertyName) {
            // A null or empty name means every property may have changed, which follows the
            // INotifyPropertyChanged convention. It is also what OnElementChanged sends after
            // attaching.
            if ((string.IsNullOrEmpty(propertyName) == true)) {
                ((IElementController)(this.XamarinFormElement)).SetValueFromRenderer(XamLinearGauge.ActualMaximumValuePropertyKey, (this.NativeElement.ActualMaximumValue));
                ((IElementController)(this.XamarinFormElement)).SetValueFromRenderer(XamLinearGauge.ActualMinimumValuePropertyKey, (this.NativeElement.ActualMinimumValue));
                ((IElementController)(this.XamarinFormElement)).SetValueFromRenderer(XamLinearGauge.ActualPixelScalingRatioPropertyKey, (this.NativeElement.ActualPixelScalingRatio));
                ((IElementController)(this.XamarinFormElement)).SetValueFromRenderer(XamLinearGauge.AnimatingPropertyKey, (this.NativeElement.Animating));
                ((IElementController)(this.XamarinFormElement)).SetValueFromRenderer(XamLinearGauge.TransitionProgressPropertyKey, (this.NativeElement.TransitionProgress));
                ((IElementController)(this.XamarinFormElement)).SetValueFromRenderer(XamLinearGauge.ValueProperty, (this.NativeElement.Value));
                return;
            }
            // Any other native property name matches no case and is ignored.
            switch (propertyName) {
                case "ActualMaximumValue":
                    ((IElementController)(this.XamarinFormElement)).SetValueFromRenderer(XamLinearGauge.ActualMaximumValuePropertyKey, (this.NativeElement.ActualMaximumValue));
                    break;
                case "ActualMinimumValue":
                    ((IElementController)(this.XamarinFormElement)).SetValueFromRenderer(XamLinearGauge.ActualMinimumValuePropertyKey, (this.NativeElement.ActualMinimumValue));
                    break;
                case "ActualPixelScalingRatio":
                    ((IElementController)(this.XamarinFormElement)).SetValueFromRenderer(XamLinearGauge.ActualPixelScalingRatioPropertyKey, (this.NativeElement.ActualPixelScalingRatio));
                    break;
                case "Animating":
                    ((IElementController)(this.XamarinFormElement)).SetValueFromRenderer(XamLinearGauge.AnimatingPropertyKey, (this.NativeElement.Animating));
                    break;
                case "TransitionProgress":
                    ((IElementController)(this.XamarinFormElement)).SetValueFromRenderer(XamLinearGauge.TransitionProgressPropertyKey, (this.NativeElement.TransitionProgress));
                    break;
                case "Value":
                    ((IElementController)(this.XamarinFormElement)).SetValueFromRenderer(XamLinearGauge.ValueProperty, (this.NativeElement.Value));
                    break;
            }
        }
        
        void IXFMediator.SetSource(object newSource) {
            // A non-TElement argument throws InvalidCastException, while null is allowed and
            // detaches the current element through the setter.
            this.XamarinFormElement = ((TElement)(newSource));
        }
        
        /// <summary>
        /// XF-side subscribers for AlignLabel. The native event is subscribed only while this is
        /// non-null.
        /// </summary>
        private AlignLinearGraphLabelHandler _alignLabel;
        
        /// <summary>
        /// XF-side subscribers for FormatLabel, under the same rule.
        /// </summary>
        private FormatLinearGraphLabelHandler _formatLabel;
        
        /// <summary>
        /// XF-side subscribers for ValueChanged, under the same rule.
        /// </summary>
        private Infragistics.XamarinForms.Controls.DoubleValueChangedEventHandler _valueChanged;
        
        /// <summary>
        /// Holds at most one native subscription. For example, two XF handlers added produce a
        /// single native hookup, removing one keeps it, and removing the second drops it.
        /// </summary>
        event AlignLinearGraphLabelHandler IXamLinearGaugeImplementation.AlignLabel {
            add {
                AlignLinearGraphLabelHandler previous = this._alignLabel;
                // The previous list is captured first so the none-to-some transition can be
                // detected.
                this._alignLabel += value;
                if (((this._alignLabel != null) 
                            && (previous == null))) {
                    this.NativeElement.AlignLabel += new Infragistics.Controls.Gauges.AlignLinearGraphLabelHandler(this.OnNativeElement_AlignLabel);
                }
            }
            remove {
                AlignLinearGraphLabelHandler previous = this._alignLabel;
                // The native hookup is dropped only on the some-to-none transition.
                this._alignLabel -= value;
                if (((this._alignLabel == null) 
                            && (previous != null))) {
                    this.NativeElement.AlignLabel -= new Infragistics.Controls.Gauges.AlignLinearGraphLabelHandler(this.OnNativeElement_AlignLabel);
                }
            }
        }
        
        /// <summary>
        /// Converts the native event args to their XF counterpart and raises the event with this
        /// mediator as sender, not the native view.
        /// </summary>
        private void OnNativeElement_AlignLabel(object sender, Infragistics.Controls.Gauges.AlignLinearGraphLabelEventArgs args) {
            var eventArgs = (Infragistics.XamarinForms.Controls.Gauges.AlignLinearGraphLabelEventArgs)(Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject(args));
            this._alignLabel(this, eventArgs);
        }
        
        /// <summary>
        /// Same subscribe-on-first and unsubscribe-on-last scheme as AlignLabel, applied to label
        /// formatting.
        /// </summary>
        event FormatLinearGraphLabelHandler IXamLinearGaugeImplementation.FormatLabel {
            add {
                FormatLinearGraphLabelHandler previous = this._formatLabel;
                this._formatLabel += value;
                if (((this._formatLabel != null) 
                            && (previous == null))) {
                    this.NativeElement.FormatLabel += new Infragistics.Controls.Gauges.FormatLinearGraphLabelHandler(this.OnNativeElement_FormatLabel);
                }
            }
            // The native hookup is dropped only when the last XF handler goes.
            remove {
                FormatLinearGraphLabelHandler previous = this._formatLabel;
                this._formatLabel -= value;
                if (((this._formatLabel == null) 
                            && (previous != null))) {
                    this.NativeElement.FormatLabel -= new Infragistics.Controls.Gauges.FormatLinearGraphLabelHandler(this.OnNativeElement_FormatLabel);
                }
            }
        }
        
        /// <summary>
        /// Converts the native format args to XF args before invoking the XF handlers, again with
        /// this mediator as sender.
        /// </summary>
        private void OnNativeElement_FormatLabel(object sender, Infragistics.Controls.Gauges.FormatLinearGraphLabelEventArgs args) {
            var eventArgs = (Infragistics.XamarinForms.Controls.Gauges.FormatLinearGraphLabelEventArgs)(Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject(args));
            this._formatLabel(this, eventArgs);
        }
        
        /// <summary>
        /// Same subscribe-on-first and unsubscribe-on-last scheme, applied to value changes.
        /// </summary>
        event Infragistics.XamarinForms.Controls.DoubleValueChangedEventHandler IXamLinearGaugeImplementation.ValueChanged {
            add {
                Infragistics.XamarinForms.Controls.DoubleValueChangedEventHandler previous = this._valueChanged;
                this._valueChanged += value;
                if (((this._valueChanged != null) 
                            && (previous == null))) {
                    this.NativeElement.ValueChanged += new Infragistics.Controls.DoubleValueChangedEventHandler(this.OnNativeElement_ValueChanged);
                }
            }
            // The native hookup is dropped only when the last XF handler goes.
            remove {
                Infragistics.XamarinForms.Controls.DoubleValueChangedEventHandler previous = this._valueChanged;
                this._valueChanged -= value;
                if (((this._valueChanged == null) 
                            && (previous != null))) {
                    this.NativeElement.ValueChanged -= new Infragistics.Controls.DoubleValueChangedEventHandler(this.OnNativeElement_ValueChanged);
                }
            }
        }
        
        /// <summary>
        /// Converts the native value-change args to the XF DoubleValueChangedEventArgs and invokes
        /// the XF handlers with this mediator as sender.
        /// </summary>
        private void OnNativeElement_ValueChanged(object sender, Infragistics.Controls.DoubleValueChangedEventArgs e) {
            var eventArgs = (Infragistics.XamarinForms.Controls.DoubleValueChangedEventArgs)(Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject(e));
            this._valueChanged(this, eventArgs);
        }
    }
}
