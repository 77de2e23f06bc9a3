/*
 * Bridges a Xamarin.Forms financial series and its native chart series in both directions.
 * Settings such as the open, high, low, close and volume member paths, brushes, transition options
 * and axes are pushed by property name from the forms element to the native series. Through
 * IFinancialSeriesImplementation, the forms side can call query methods that are forwarded to the
 * native series, with points and pixel values converted on the way. It can also subscribe to three
 * events, which are relayed from the native series only while at least one forms handler is
 * attached. The indicator, overlay and price series mediators build on this class.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System;
	using Infragistics.XamarinForms.Controls.Charts.Internal;

	// This is the Android counterpart for Infragistics.Controls.Charts.FinancialSeries
    internal class FinancialSeriesMediator<TElement, TNative> : SeriesMediator<TElement, TNative>, IFinancialSeriesImplementation
        where TElement : FinancialSeries
        where TNative : Infragistics.Controls.Charts.FinancialSeries
    {
        #region Constructors and Finalizers

        internal FinancialSeriesMediator(TNative native)
            : base(native)
        {
        }

        #endregion Constructors and Finalizers

        #region Methods and Events

        /// <summary>
        /// Holds the forms-side subscribers of AssigningCategoryStyle. Whether it is null decides
        /// whether the native event is hooked.
        /// </summary>
        private AssigningCategoryStyleEventHandler _assigningCategoryStyle;
        /// <summary>
        /// Holds the subscribers of Typical and is used the same way for the native Typical event.
        /// </summary>
        private FinancialEventHandler _typical;
        /// <summary>
        /// Holds the subscribers of TypicalBasedOn and is used the same way for the native
        /// TypicalBasedOn event.
        /// </summary>
        private FinancialEventHandler _typicalBasedOn;
        /// <summary>
        /// Passes both indices straight to the native series and returns its array as it is, with
        /// no conversion of the items.
        /// </summary>
        object[] Infragistics.XamarinForms.Controls.Charts.IFinancialSeriesImplementation.GetCategoryItems(int orderedStartIndex, int orderedEndIndex)
        {
            // public wxf:member[@name='GetCategoryItems']/wx:method[wx:parameter[@name='orderedStartIndex'] and wx:parameter[@name='orderedEndIndex']]
            return ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).GetCategoryItems(orderedStartIndex, orderedEndIndex);
        }

        /// <summary>
        /// The native width is in pixels, and XFAPIConverter.FromPixelUnits turns it into forms
        /// units before it is returned.
        /// </summary>
        double Infragistics.XamarinForms.Controls.Charts.IFinancialSeriesImplementation.GetCategoryWidth()
        {
            // public wxf:member[@name='GetCategoryWidth']/wx:method[not(wx:parameter)]
            return XFAPIConverter.FromPixelUnits(((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).GetCategoryWidth());
        }

        /// <summary>
        /// Converted from native pixel units in the same way as GetCategoryWidth.
        /// </summary>
        double Infragistics.XamarinForms.Controls.Charts.IFinancialSeriesImplementation.GetOffsetValue()
        {
            // public wxf:member[@name='GetOffsetValue']/wx:method[not(wx:parameter)]
            return XFAPIConverter.FromPixelUnits(((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).GetOffsetValue());
        }

        /// <summary>
        /// The forms point is converted to a native point by XFAPIConverter.ConvertInternal and
        /// then APIConverter.Convert. The two flags pass through unchanged, and the returned data
        /// value is not unit-converted.
        /// </summary>
        double Infragistics.XamarinForms.Controls.Charts.IFinancialSeriesImplementation.GetSeriesCloseValue(global::Xamarin.Forms.Point world, bool useInterpolation, bool skipUnknowns)
        {
            // public wxf:member[@name='GetSeriesCloseValue']/wx:method[wx:parameter[@name='world'] and wx:parameter[@name='useInterpolation'] and wx:parameter[@name='skipUnknowns']]
            return ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).GetSeriesCloseValue(Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(world)), useInterpolation, skipUnknowns);
        }

        /// <summary>
        /// Converts the point on the way in, calls the native method, then converts the native
        /// result back through the reverse chain, so the caller gets a Xamarin.Forms Point.
        /// </summary>
        global::Xamarin.Forms.Point Infragistics.XamarinForms.Controls.Charts.IFinancialSeriesImplementation.GetSeriesCloseValuePosition(global::Xamarin.Forms.Point world, bool useInterpolation, bool skipUnknowns)
        {
            // public wxf:member[@name='GetSeriesCloseValuePosition']/wx:method[wx:parameter[@name='world'] and wx:parameter[@name='useInterpolation'] and wx:parameter[@name='skipUnknowns']]
            return XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).GetSeriesCloseValuePosition(Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(world)), useInterpolation, skipUnknowns)));
        }

        /// <summary>
        /// Handles input the same way as GetSeriesCloseValue. This method and the volume value
        /// method below differ only in which native method they call.
        /// </summary>
        double Infragistics.XamarinForms.Controls.Charts.IFinancialSeriesImplementation.GetSeriesOpenValue(global::Xamarin.Forms.Point world, bool useInterpolation, bool skipUnknowns)
        {
            // public wxf:member[@name='GetSeriesOpenValue']/wx:method[wx:parameter[@name='world'] and wx:parameter[@name='useInterpolation'] and wx:parameter[@name='skipUnknowns']]
            return ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).GetSeriesOpenValue(Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(world)), useInterpolation, skipUnknowns);
        }

        /// <summary>
        /// Converts in both directions like GetSeriesCloseValuePosition. The volume position method
        /// below follows the same pattern.
        /// </summary>
        global::Xamarin.Forms.Point Infragistics.XamarinForms.Controls.Charts.IFinancialSeriesImplementation.GetSeriesOpenValuePosition(global::Xamarin.Forms.Point world, bool useInterpolation, bool skipUnknowns)
        {
            // public wxf:member[@name='GetSeriesOpenValuePosition']/wx:method[wx:parameter[@name='world'] and wx:parameter[@name='useInterpolation'] and wx:parameter[@name='skipUnknowns']]
            return XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).GetSeriesOpenValuePosition(Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(world)), useInterpolation, skipUnknowns)));
        }

        double Infragistics.XamarinForms.Controls.Charts.IFinancialSeriesImplementation.GetSeriesVolumeValue(global::Xamarin.Forms.Point world, bool useInterpolation, bool skipUnknowns)
        {
            // public wxf:member[@name='GetSeriesVolumeValue']/wx:method[wx:parameter[@name='world'] and wx:parameter[@name='useInterpolation'] and wx:parameter[@name='skipUnknowns']]
            return ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).GetSeriesVolumeValue(Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(world)), useInterpolation, skipUnknowns);
        }

        global::Xamarin.Forms.Point Infragistics.XamarinForms.Controls.Charts.IFinancialSeriesImplementation.GetSeriesVolumeValuePosition(global::Xamarin.Forms.Point world, bool useInterpolation, bool skipUnknowns)
        {
            // public wxf:member[@name='GetSeriesVolumeValuePosition']/wx:method[wx:parameter[@name='world'] and wx:parameter[@name='useInterpolation'] and wx:parameter[@name='skipUnknowns']]
            return XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).GetSeriesVolumeValuePosition(Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(world)), useInterpolation, skipUnknowns)));
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }
        


        internal override void OnElementPropertyChanged(string propertyName)
        {
            // Path, flag and transition settings are copied without conversion. NegativeBrush goes
            // through the two-stage brush conversion, and the axes go through object mapping.
            // Unmatched names, including null, copy nothing here.
            switch (propertyName)
            {
                case "CloseMemberPath":                    
                    {
                        ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).CloseMemberPath = ((global::Infragistics.XamarinForms.Controls.Charts.FinancialSeries)this.XamarinFormElement).CloseMemberPath;
                    }
                    break;
                case "HighMemberPath":                    
                    {
                        ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).HighMemberPath = ((global::Infragistics.XamarinForms.Controls.Charts.FinancialSeries)this.XamarinFormElement).HighMemberPath;
                    }
                    break;
                case "IsCustomCategoryStyleAllowed":                    
                    {
                        ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).IsCustomCategoryStyleAllowed = ((global::Infragistics.XamarinForms.Controls.Charts.FinancialSeries)this.XamarinFormElement).IsCustomCategoryStyleAllowed;
                    }
                    break;
                case "IsTransitionInEnabled":                    
                    {
                        ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).IsTransitionInEnabled = ((global::Infragistics.XamarinForms.Controls.Charts.FinancialSeries)this.XamarinFormElement).IsTransitionInEnabled;
                    }
                    break;
                case "LowMemberPath":                    
                    {
                        ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).LowMemberPath = ((global::Infragistics.XamarinForms.Controls.Charts.FinancialSeries)this.XamarinFormElement).LowMemberPath;
                    }
                    break;
                case "NegativeBrush":                    
                    {
                        ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).NegativeBrush = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(((global::Infragistics.XamarinForms.Controls.Charts.FinancialSeries)this.XamarinFormElement).NegativeBrush));
                    }
                    break;
                case "OpenMemberPath":                    
                    {
                        ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).OpenMemberPath = ((global::Infragistics.XamarinForms.Controls.Charts.FinancialSeries)this.XamarinFormElement).OpenMemberPath;
                    }
                    break;
                // TransitionInMode is cast by underlying integer into the native
                // CategoryTransitionInMode, so the two enums must number their members alike.
                case "TransitionInMode":                    
                    {
                        ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).TransitionInMode = (global::Infragistics.Controls.Charts.CategoryTransitionInMode)((global::Infragistics.XamarinForms.Controls.Charts.FinancialSeries)this.XamarinFormElement).TransitionInMode;
                    }
                    break;
                case "VolumeMemberPath":                    
                    {
                        ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).VolumeMemberPath = ((global::Infragistics.XamarinForms.Controls.Charts.FinancialSeries)this.XamarinFormElement).VolumeMemberPath;
                    }
                    break;
                // FromXfToNativeObject maps the forms axis to its native counterpart. The cast to
                // CategoryAxisBase throws InvalidCastException if the mapped object is of another
                // type.
                case "XAxis":                    
                    {
                        ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).XAxis = ((global::Infragistics.Controls.Charts.CategoryAxisBase)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(((global::Infragistics.XamarinForms.Controls.Charts.FinancialSeries)this.XamarinFormElement).XAxis));
                    }
                    break;
                // Maps the Y axis the same way and casts it to the native NumericYAxis.
                case "YAxis":                    
                    {
                        ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).YAxis = ((global::Infragistics.Controls.Charts.NumericYAxis)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(((global::Infragistics.XamarinForms.Controls.Charts.FinancialSeries)this.XamarinFormElement).YAxis));
                    }
                    break;
            }

            // Reached for every name after the switch, so base handling comes after the copy.
            base.OnElementPropertyChanged(propertyName);
        }


        internal override void OnNativePropertyChanged(string propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
        }
        /// <summary>
        /// The native event is hooked only when the forms subscribers go from none to one, and
        /// unhooked only when they go back to none. For example: adding A hooks it, adding B
        /// changes nothing, removing A leaves it hooked for B, and removing B unhooks it.
        /// </summary>
        event global::Infragistics.XamarinForms.Controls.Charts.AssigningCategoryStyleEventHandler Infragistics.XamarinForms.Controls.Charts.IFinancialSeriesImplementation.AssigningCategoryStyle
        {
            add
            {
                var existing = this._assigningCategoryStyle;
                this._assigningCategoryStyle += value;
                // Checking the previous value keeps OnNativeElement_AssigningCategoryStyle from
                // being attached to the native event more than once.
                if (this._assigningCategoryStyle != null && existing == null)
                {
                    ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).AssigningCategoryStyle += this.OnNativeElement_AssigningCategoryStyle;
                }
            }
            remove
            {
                var existing = this._assigningCategoryStyle;
                this._assigningCategoryStyle -= value;
                // Removing a handler that was never added leaves the field as it was, so no native
                // unhook happens while other subscribers remain.
                if (this._assigningCategoryStyle == null && existing != null)
                {
                    ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).AssigningCategoryStyle -= this.OnNativeElement_AssigningCategoryStyle;
                }
            }
        }

        /// <summary>
        /// Runs only while the native event is hooked, which the accessors tie to the field being
        /// non-null.
        /// </summary>
        private void OnNativeElement_AssigningCategoryStyle(object sender, Infragistics.Controls.Charts.AssigningCategoryStyleEventArgs args)
        {
            // WidgetUtilities.FromNativeToXfObject maps the native event args to the forms
            // AssigningCategoryStyleEventArgs before the forms handlers see them.
            var nt_args = ((global::Infragistics.XamarinForms.Controls.Charts.AssigningCategoryStyleEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject(args));
            // Forms handlers receive this mediator as the sender, not the native series or the
            // forms element.
            this._assigningCategoryStyle.Invoke(this, nt_args);
        }

        /// <summary>
        /// Hooks and unhooks the native Typical event by the same first-subscriber and
        /// last-subscriber rule as AssigningCategoryStyle.
        /// </summary>
        event global::Infragistics.XamarinForms.Controls.Charts.FinancialEventHandler Infragistics.XamarinForms.Controls.Charts.IFinancialSeriesImplementation.Typical
        {
            add
            {
                var existing = this._typical;
                this._typical += value;
                if (this._typical != null && existing == null)
                {
                    ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).Typical += this.OnNativeElement_Typical;
                }
            }
            remove
            {
                var existing = this._typical;
                this._typical -= value;
                if (this._typical == null && existing != null)
                {
                    ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).Typical -= this.OnNativeElement_Typical;
                }
            }
        }

        /// <summary>
        /// Maps the native FinancialEventArgs to the forms type and calls the Typical subscribers,
        /// with this mediator as the sender.
        /// </summary>
        private void OnNativeElement_Typical(object sender, Infragistics.Controls.Charts.FinancialEventArgs e)
        {
            var nt_args = ((global::Infragistics.XamarinForms.Controls.Charts.FinancialEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject(e));
            this._typical.Invoke(this, nt_args);
        }

        /// <summary>
        /// Applies the same subscription rule to the native TypicalBasedOn event. It keeps its own
        /// field, so Typical and TypicalBasedOn are hooked independently of each other.
        /// </summary>
        event global::Infragistics.XamarinForms.Controls.Charts.FinancialEventHandler Infragistics.XamarinForms.Controls.Charts.IFinancialSeriesImplementation.TypicalBasedOn
        {
            add
            {
                var existing = this._typicalBasedOn;
                this._typicalBasedOn += value;
                if (this._typicalBasedOn != null && existing == null)
                {
                    ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).TypicalBasedOn += this.OnNativeElement_TypicalBasedOn;
                }
            }
            remove
            {
                var existing = this._typicalBasedOn;
                this._typicalBasedOn -= value;
                if (this._typicalBasedOn == null && existing != null)
                {
                    ((global::Infragistics.Controls.Charts.FinancialSeries)this.NativeElement).TypicalBasedOn -= this.OnNativeElement_TypicalBasedOn;
                }
            }
        }

        /// <summary>
        /// Relays TypicalBasedOn the same way OnNativeElement_Typical relays Typical.
        /// </summary>
        private void OnNativeElement_TypicalBasedOn(object sender, Infragistics.Controls.Charts.FinancialEventArgs e)
        {
            var nt_args = ((global::Infragistics.XamarinForms.Controls.Charts.FinancialEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject(e));
            this._typicalBasedOn.Invoke(this, nt_args);
        }

        #endregion Methods and Events
    }
}
