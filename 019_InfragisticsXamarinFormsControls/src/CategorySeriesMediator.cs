/*
 * Adapts a Xamarin.Forms category series to the native category series. Query members forward to
 * NativeElement, and width and offset results pass through FromPixelUnits on the way out. Element
 * changes to styling flags, transitions and marker fidelity are copied onto the native series
 * before MarkerSeriesMediator sees the name. The two style-assigning events are bridged lazily:
 * the mediator attaches one handler of its own to the native event when the first XF handler
 * arrives, detaches it when the last one leaves, and re-raises each native event with converted
 * arguments.
 */
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts {
    internal class CategorySeriesMediator<TElement, TNative> : MarkerSeriesMediator<TElement, TNative>, ICategorySeriesImplementation
        where TElement : CategorySeries
        where TNative : Infragistics.Controls.Charts.CategorySeries {

        internal CategorySeriesMediator(TNative native) : base(native) {
        }

        /// <summary>
        /// The index range and the returned array both pass through unchanged.
        /// </summary>
        object[] ICategorySeriesImplementation.GetCategoryItems(int startIndex, int endIndex) {
            return NativeElement.GetCategoryItems(startIndex, endIndex);
        }

        double ICategorySeriesImplementation.GetCategoryWidth() {
            return XFAPIConverter.FromPixelUnits(NativeElement.GetCategoryWidth());
        }

        double ICategorySeriesImplementation.GetOffsetValue() {
            return XFAPIConverter.FromPixelUnits(NativeElement.GetOffsetValue());
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement) {
            base.OnElementChanged(oldElement, newElement);
        }

        #region OnPropertyChanged
        internal override void OnElementPropertyChanged(string propertyName) {
            switch (propertyName) {
                case "IsCustomCategoryMarkerStyleAllowed":
                    NativeElement.IsCustomCategoryMarkerStyleAllowed = XamarinFormElement.IsCustomCategoryMarkerStyleAllowed;
                    break;
                case "IsCustomCategoryStyleAllowed":
                    NativeElement.IsCustomCategoryStyleAllowed = XamarinFormElement.IsCustomCategoryStyleAllowed;
                    break;
                case "IsTransitionInEnabled":
                    NativeElement.IsTransitionInEnabled = XamarinFormElement.IsTransitionInEnabled;
                    break;
                case "TransitionInMode":
                    NativeElement.TransitionInMode = (global::Infragistics.Controls.Charts.CategoryTransitionInMode)XamarinFormElement.TransitionInMode;
                    break;
                case "UseHighMarkerFidelity":
                    NativeElement.UseHighMarkerFidelity = XamarinFormElement.UseHighMarkerFidelity;
                    break;
            }

            base.OnElementPropertyChanged(propertyName);
        }

        internal override void OnNativePropertyChanged(string propertyName) {
            base.OnNativePropertyChanged(propertyName);
        }
        #endregion // OnPropertyChanged

        #region AssigningCategoryMarkerStyle Event
        /// <summary>
        /// Holds the XF subscribers. Given the add and remove logic below, this field is non-null
        /// exactly while the native event has OnNativeElement_AssigningCategoryMarkerStyle
        /// attached.
        /// </summary>
        private AssigningCategoryMarkerStyleEventHandler _assigningCategoryMarkerStyle;

        /// <summary>
        /// XF handlers receive the mediator, not the native series, as sender, together with
        /// arguments mapped by FromNativeToXfObject and cast. The field is invoked without a null
        /// check, relying on the attach rule.
        /// </summary>
        private void OnNativeElement_AssigningCategoryMarkerStyle(object sender, Infragistics.Controls.Charts.AssigningCategoryMarkerStyleEventArgs args) {
            AssigningCategoryMarkerStyleEventArgs argsXF = (AssigningCategoryMarkerStyleEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject(args);
            this._assigningCategoryMarkerStyle(this, argsXF);
        }

        event AssigningCategoryMarkerStyleEventHandler ICategorySeriesImplementation.AssigningCategoryMarkerStyle {
            add {
                // Worked sequence: adding handler A to an empty field attaches the native handler,
                // and adding B does not. Removing A leaves B, so nothing is detached; removing B
                // then detaches it. Adding a null handler to an empty field leaves the field null
                // and attaches nothing.
                var empty = this._assigningCategoryMarkerStyle == null;
                this._assigningCategoryMarkerStyle += value;
                if (this._assigningCategoryMarkerStyle != null && empty) {
                    this.NativeElement.AssigningCategoryMarkerStyle += this.OnNativeElement_AssigningCategoryMarkerStyle;
                }
            }
            remove {
                var wasNotNull = this._assigningCategoryMarkerStyle != null;
                this._assigningCategoryMarkerStyle -= value;
                // The native handler is detached only on the change from some subscribers to none.
                // Removing from an already empty field leaves the native event alone.
                if (this._assigningCategoryMarkerStyle == null && wasNotNull)
                {
                    this.NativeElement.AssigningCategoryMarkerStyle -= this.OnNativeElement_AssigningCategoryMarkerStyle;
                }
            }
        }
        #endregion // AssigningCategoryMarkerStyle Event

        #region AssigningCategoryStyle Event
        private AssigningCategoryStyleEventHandler _assigningCategoryStyle;

        /// <summary>
        /// Follows the same forwarding pattern as the marker style event, applied to category
        /// styles.
        /// </summary>
        private void OnNativeElement_AssigningCategoryStyle(object sender, Infragistics.Controls.Charts.AssigningCategoryStyleEventArgs args) {
            AssigningCategoryStyleEventArgs argsXF = (AssigningCategoryStyleEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject(args);
            this._assigningCategoryStyle(this, argsXF);
        }

        /// <summary>
        /// Attach and detach follow the same first-in, last-out rule, so the native event carries
        /// at most one mediator handler.
        /// </summary>
        event AssigningCategoryStyleEventHandler ICategorySeriesImplementation.AssigningCategoryStyle {
            add {
                var empty = this._assigningCategoryStyle == null;
                this._assigningCategoryStyle += value;
                if (this._assigningCategoryStyle != null && empty) {
                    this.NativeElement.AssigningCategoryStyle += this.OnNativeElement_AssigningCategoryStyle;
                }
            }
            remove {
                var wasNotNull = this._assigningCategoryStyle != null;
                this._assigningCategoryStyle -= value;
                if (this._assigningCategoryStyle == null && wasNotNull)
                {
                    this.NativeElement.AssigningCategoryStyle -= this.OnNativeElement_AssigningCategoryStyle;
                }
            }
        }
        #endregion // AssigningCategoryStyle Event
    }
}
