/*
 * Synchronizes a Xamarin.Forms legend with the native Android legend it wraps, and serves as the
 * base for the more specific legend mediators. Assigning an element through XamarinFormElement
 * runs OnElementChanged. That method links both objects, replays every property already set on the
 * element onto the native legend, subscribes to change events on both sides, and then pulls the
 * native read-only flags back. After that, element changes flow out through the
 * OnElementPropertyChanged overloads and native changes flow back through the
 * OnNativePropertyChanged overloads. Both directions share one guard field that drops a change
 * whose name matches the one already being handled.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Xamarin.Forms;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components;
using Infragistics.Collections;
using Infragistics.Portable.Components.Primitives;
using Infragistics.XamarinForms.Controls;
using Infragistics.Portable.Components.Layouts;
using Infragistics.Portable.Components.Visuals;
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class LegendBaseMediator<TElement, TNative> : Infragistics.Portable.Runtime.IMediator, System.IDisposable, Infragistics.Portable.Runtime.IXFMediator, Infragistics.XamarinForms.Controls.Charts.ILegendBaseImplementation where TElement : LegendBase where TNative : Infragistics.Controls.Charts.LegendBase
    {
        /// <summary>
        /// Holds the outgoing element only while OnElementChanged runs and is cleared in a finally
        /// block, so it is non-null only during a swap.
        /// </summary>
        internal TElement _previousXfElement = null;
        TElement _xamarinFormElement;
        internal readonly TNative NativeElement;
        /// <summary>
        /// Name of the change being handled right now, shared by both directions; it starts as a
        /// placeholder so that ordinary property names do not match it.
        /// </summary>
        string _currentInternalPropertyChanged = "{_Nothing_}";
        /// <summary>
        /// Optional renames from native or Xamarin.Forms property names to a common name used by
        /// the guard. Both tables are static, so each closed generic type has its own pair, and
        /// they start empty, in which case names are compared as they arrive.
        /// </summary>
        internal static readonly System.Collections.Generic.IDictionary<string, string> NativeToInternalTable;
        internal static readonly System.Collections.Generic.IDictionary<string, string> XfToInternalTable;
        bool IsTwoWayChildrenMediator = true;
        internal LegendBaseMediator(TNative native)
        {
            this.NativeElement = native;
        }

        static LegendBaseMediator()
        {
            LegendBaseMediator<TElement, TNative>.NativeToInternalTable = new ConcurrentDictionary<string, string>();
            LegendBaseMediator<TElement, TNative>.XfToInternalTable = new ConcurrentDictionary<string, string>();
            DataChartXfRendererExternalObjectRegistration.Init();
        }
        /// <summary>
        /// Detaches the current element through the same path as a swap, which unhooks events and
        /// clears the element's link; with no element attached it does nothing.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (this._xamarinFormElement != null)
            {
                this.OnElementChanged(this._xamarinFormElement, null);
            }
        }
        object Infragistics.Portable.Runtime.IMediator.Source
        {
            get { return this._xamarinFormElement; }
        }
        object Infragistics.Portable.Runtime.IMediator.Target
        {
            get { return this.NativeElement; }
        }
        internal TElement XamarinFormElement
        {
            get { return this._xamarinFormElement; }
            set
            {
                // Reassigning the same element is ignored, so the link-up and property replay run
                // only on a real change.
                if (value != this._xamarinFormElement)
                {
                    var oldValue = this._xamarinFormElement;
                    this._xamarinFormElement = value;
                    try
                    {
                        this._previousXfElement = oldValue;
                        this.OnElementChanged(oldValue, value);
                    }
                    finally
                    {
                        this._previousXfElement = default(TElement);
                    }
                }
            }
        }
        private Infragistics.Collections.CollectionSynchronizer<Infragistics.Portable.Components.UI.UIElement> CreateChildrenMediator(System.Collections.Generic.IList<Infragistics.Portable.Components.UI.UIElement> source, System.Collections.Generic.IList<Infragistics.Portable.Components.UI.UIElement> target)
        {
            if (source == null || target == null)
                return null;
            return new Infragistics.Collections.CollectionSynchronizer<Infragistics.Portable.Components.UI.UIElement>(source, target, IsTwoWayChildrenMediator);
        }

        string Infragistics.XamarinForms.Controls.Charts.ILegendBaseImplementation.ExportSerializedVisualData()
        {
            return this.NativeElement.ExportSerializedVisualData();
        }

        Infragistics.Portable.Charts.VisualData.LegendVisualData Infragistics.XamarinForms.Controls.Charts.ILegendBaseImplementation.ExportVisualData()
        {
            return this.NativeElement.ExportVisualData();
        }
        #region OnElementChanged
        protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
        {
            // The old element's link is cleared only if it still points at this native legend, so
            // an element already linked to another native object is left alone.
            if (oldElement != null && oldElement.ConcreteObject == this.NativeElement)
            {
                oldElement.ConcreteObject = null;
            }
            if (newElement != null)
            {
                newElement.ConcreteObject = this.NativeElement;
            }
            ((Infragistics.Controls.Charts.LegendBase)this.NativeElement).Implementation.XfExternalObject = newElement;
            if (oldElement != null)
                ((LegendBase)oldElement).InitializeImplementation(null);
            if (newElement != null)
                ((LegendBase)newElement).InitializeImplementation(this);
            if (oldElement != null)
                oldElement.PropertyChanged -= this.OnElementPropertyChanged;
            // Native events are unhooked only when there was an old element, matching the hook
            // below that is added only when there is a new element.
            if (oldElement != null && this.NativeElement != null)
                this.NativeElement.PropertyChanged -= this.OnNativePropertyChanged;
            if (newElement != null)
            {
                // Each property that already has a value is replayed through the live-change
                // handler before events are hooked, so the native legend starts from the element's
                // current state; the loop runs over a copy of the names.
                foreach (var p in new List<string>(((ViewBase)newElement).GetPropertiesWithValues()))
                {
                    this.OnElementPropertyChanged(p);
                }
            }
            if (newElement != null)
                newElement.PropertyChanged += this.OnElementPropertyChanged;
            if (newElement != null && this.NativeElement != null)
                this.NativeElement.PropertyChanged += this.OnNativePropertyChanged;
            this.OnElementChangedImpl(oldElement, newElement);
            // An empty name makes the native handler copy every read-only flag back, so the
            // element reflects the native legend right after linking.
            if (newElement != null)
                this.OnNativePropertyChanged(string.Empty);
        }

        private void OnElementChangedImpl(TElement oldElement, TElement newElement)
        {
            if (this.XamarinFormElement != null)
                this.XamarinFormElement.RaiseNativeLegendProvided(this.NativeElement);
        }
        #endregion
        #region OnElementPropertyChanged
        void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.XamarinFormElement == null)
                return;
            // A null name becomes empty for the lookup. If the table has entries and the name is
            // missing, TryGetValue leaves p null, so the raw name is restored; an empty table
            // skips the lookup.
            var p = e.PropertyName ?? "";
            if (LegendBaseMediator<TElement, TNative>.XfToInternalTable.Count > 0 && !LegendBaseMediator<TElement, TNative>.XfToInternalTable.TryGetValue(p, out p))
            {
                p = e.PropertyName;
            }
            // A name that is already being handled is an echo and is dropped. For example, while
            // the element's ChartOwner change is handled the guard holds ChartOwner, so a
            // ChartOwner event raised by that assignment returns here.
            if (p == this._currentInternalPropertyChanged)
            {
                return;
            }
            var oldProp = this._currentInternalPropertyChanged;
            this._currentInternalPropertyChanged = p;
            // The previous guard value comes back in finally, so nested handling of different
            // names unwinds even if a handler throws.
            try
            {
                this.OnElementPropertyChanged(e.PropertyName);
            }
            finally
            {
                this._currentInternalPropertyChanged = oldProp;
            }
        }
        /// <summary>
        /// Names it does not know are ignored, so derived mediators handle their own names and then
        /// call this method for the shared ones.
        /// </summary>
        internal virtual void OnElementPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case "ChartOwner":
                    this.NativeElement.ChartOwner = this.XamarinFormElement.ChartOwner;
                    break;
                case "SeriesOwner":
                    this.NativeElement.SeriesOwner = this.XamarinFormElement.SeriesOwner;
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region OnNativePropertyChanged
        private void OnNativePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.XamarinFormElement == null)
                return;
            var p = e.PropertyName ?? "";
            if (LegendBaseMediator<TElement, TNative>.NativeToInternalTable.Count > 0 && !LegendBaseMediator<TElement, TNative>.NativeToInternalTable.TryGetValue(p, out p))
            {
                p = e.PropertyName;
            }
            if (p == this._currentInternalPropertyChanged)
            {
                return;
            }
            var oldProp = this._currentInternalPropertyChanged;
            this._currentInternalPropertyChanged = p;
            try
            {
                this.OnNativePropertyChanged(e.PropertyName);
            }
            finally
            {
                this._currentInternalPropertyChanged = oldProp;
            }
        }
        internal virtual void OnNativePropertyChanged(string propertyName)
        {
            // A null or empty name means refresh everything, and all three read-only flags are
            // copied from the native legend in one pass.
            if (string.IsNullOrEmpty(propertyName))
            {
                ((IElementController)this.XamarinFormElement).SetValueFromRenderer(LegendBase.IsFinancialPropertyKey, this.NativeElement.IsFinancial);
                ((IElementController)this.XamarinFormElement).SetValueFromRenderer(LegendBase.IsItemwisePropertyKey, this.NativeElement.IsItemwise);
                ((IElementController)this.XamarinFormElement).SetValueFromRenderer(LegendBase.IsScalePropertyKey, this.NativeElement.IsScale);
            }
            else
            {
                // A single flag is written back through SetValueFromRenderer with its property key
                // because these properties are read-only on the Xamarin.Forms side, and other
                // names are ignored.
                switch (propertyName)
                {
                    case "IsFinancial":
                        ((IElementController)this.XamarinFormElement).SetValueFromRenderer(LegendBase.IsFinancialPropertyKey, this.NativeElement.IsFinancial);
                        break;
                    case "IsItemwise":
                        ((IElementController)this.XamarinFormElement).SetValueFromRenderer(LegendBase.IsItemwisePropertyKey, this.NativeElement.IsItemwise);
                        break;
                    case "IsScale":
                        ((IElementController)this.XamarinFormElement).SetValueFromRenderer(LegendBase.IsScalePropertyKey, this.NativeElement.IsScale);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
        /// <summary>
        /// Attaches an element from untyped code; the cast throws if the object is not the expected
        /// element type, and null detaches the current element.
        /// </summary>
        void Infragistics.Portable.Runtime.IXFMediator.SetSource(object newSource)
        {
            this.XamarinFormElement = (TElement)newSource;
        }
    }
}
