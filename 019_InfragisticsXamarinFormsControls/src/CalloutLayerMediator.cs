/*
 * Connects a Xamarin.Forms callout layer to a native callout layer in both directions and relays
 * its four callout events. Forward, each Forms property is copied across: brushes and colours
 * through two converters, enums by cast, the target series through WidgetUtilities and font
 * attributes through PlatformAPIConverter. Backward, five member paths and the offsetting flag are
 * written into the Forms element when the native side reports them or a refresh arrives with an
 * empty name. The static constructor registers the label font properties in SeriesMediator's name
 * tables under the shared name TextStyle. Each event is hooked on the native layer only while it
 * has Forms subscribers.
 */
using System;






using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class CalloutLayerMediator<TElement, TNative> : AnnotationLayerMediator<TElement,TNative>, ICalloutLayerImplementation, ISeriesImplementation where TElement : CalloutLayer where TNative : Infragistics.Controls.Charts.CalloutLayer
	{
		internal CalloutLayerMediator(TNative native) : base(native)
		{
		}

		static CalloutLayerMediator()
		{
			// IDictionary.Add throws on a duplicate key, so these keys must not already be
			// registered in the tables for the same type arguments. The constructor runs once per
			// closed generic type.
			SeriesMediator<TElement,TNative>.XfToInternalTable.Add("LabelFontFamily", "TextStyle");
			SeriesMediator<TElement,TNative>.XfToInternalTable.Add("LabelFontSize", "TextStyle");
			SeriesMediator<TElement,TNative>.XfToInternalTable.Add("LabelFontAttributes", "TextStyle");

			// The native table lists LabelFontStyle where the Forms table lists
			// LabelFontAttributes, because the native counterpart of LabelFontAttributes is
			// LabelFontStyle. Either way the name maps to TextStyle.
			SeriesMediator<TElement,TNative>.NativeToInternalTable.Add("LabelFontFamily", "TextStyle");
			SeriesMediator<TElement,TNative>.NativeToInternalTable.Add("LabelFontSize", "TextStyle");
			SeriesMediator<TElement,TNative>.NativeToInternalTable.Add("LabelFontStyle", "TextStyle");
		}

		void ICalloutLayerImplementation.InvalidateCalloutContent()
		{
			// Passed straight to the native layer; Forms code reaches it through the
			// ICalloutLayerImplementation the base exposes.
			this.NativeElement.InvalidateCalloutContent();
		}
		
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// Each case name is the Forms property name. Names not listed here reach only the base
			// call after the switch.
			switch(propertyName)
			{
				case "AutoCalloutLabelPrecision":
				{
					NativeElement.AutoCalloutLabelPrecision = XamarinFormElement.AutoCalloutLabelPrecision;
					break;
				}
				case "CalloutBackground":
				{
					// A Forms brush is converted in two steps, first by XFAPIConverter to an
					// internal brush and then by APIConverter to a native brush. The leader brush,
					// outline and text colour use the same chain.
					NativeElement.CalloutBackground = global::Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.CalloutBackground));
					break;
				}
				case "CalloutCollisionMode":
				{
					// The enum is cast by numeric value, so members of the Forms and native
					// CalloutCollisionMode enums must keep matching numbers.
					NativeElement.CalloutCollisionMode = (global::Infragistics.Controls.Charts.CalloutCollisionMode)XamarinFormElement.CalloutCollisionMode;
					break;
				}
				case "CalloutInterpolatedValuePrecision":
				{
					NativeElement.CalloutInterpolatedValuePrecision = XamarinFormElement.CalloutInterpolatedValuePrecision;
					break;
				}
				case "CalloutLeaderBrush":
				{
					NativeElement.CalloutLeaderBrush = global::Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.CalloutLeaderBrush));
					break;
				}
				case "CalloutOutline":
				{
					NativeElement.CalloutOutline = global::Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.CalloutOutline));
					break;
				}
				case "CalloutPaddingBottom":
				{
					// The four paddings and the position padding are plain numbers copied without
					// conversion.
					NativeElement.CalloutPaddingBottom = XamarinFormElement.CalloutPaddingBottom;
					break;
				}
				case "CalloutPaddingLeft":
				{
					NativeElement.CalloutPaddingLeft = XamarinFormElement.CalloutPaddingLeft;
					break;
				}
				case "CalloutPaddingRight":
				{
					NativeElement.CalloutPaddingRight = XamarinFormElement.CalloutPaddingRight;
					break;
				}
				case "CalloutPaddingTop":
				{
					NativeElement.CalloutPaddingTop = XamarinFormElement.CalloutPaddingTop;
					break;
				}
				case "CalloutPositionPadding":
				{
					NativeElement.CalloutPositionPadding = XamarinFormElement.CalloutPositionPadding;
					break;
				}
				case "CalloutStrokeThickness":
				{
					NativeElement.CalloutStrokeThickness = XamarinFormElement.CalloutStrokeThickness;
					break;
				}
				case "CalloutTextColor":
				{
					NativeElement.CalloutTextColor = global::Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(XamarinFormElement.CalloutTextColor));
					break;
				}
				case "CollisionChannel":
				{
					// The collision channel and the member paths below are passed through
					// unchanged.
					NativeElement.CollisionChannel = XamarinFormElement.CollisionChannel;
					break;
				}
				case "ContentMemberPath":
				{
					NativeElement.ContentMemberPath = XamarinFormElement.ContentMemberPath;
					break;
				}
				case "IsAutoCalloutBehaviorEnabled":
				{
					NativeElement.IsAutoCalloutBehaviorEnabled = XamarinFormElement.IsAutoCalloutBehaviorEnabled;
					break;
				}
				case "IsCalloutOffsettingEnabled":
				{
					NativeElement.IsCalloutOffsettingEnabled = XamarinFormElement.IsCalloutOffsettingEnabled;
					break;
				}
				case "IsCustomCalloutStyleEnabled":
				{
					NativeElement.IsCustomCalloutStyleEnabled = XamarinFormElement.IsCustomCalloutStyleEnabled;
					break;
				}
				case "KeyMemberPath":
				{
					NativeElement.KeyMemberPath = XamarinFormElement.KeyMemberPath;
					break;
				}
				case "LabelMemberPath":
				{
					NativeElement.LabelMemberPath = XamarinFormElement.LabelMemberPath;
					break;
				}
				case "TargetSeries":
				{
					// The Forms series is replaced by its native series; the cast throws if the
					// mapping returns anything that is not a native Series.
					NativeElement.TargetSeries = (Infragistics.Controls.Charts.Series)WidgetUtilities.FromXfToNativeObject(XamarinFormElement.TargetSeries);
					break;
				}
				case "LabelFontFamily":
				{
					// The three font properties are sent separately, even though the tables group
					// them under TextStyle.
					NativeElement.LabelFontFamily = XamarinFormElement.LabelFontFamily;
					break;
				}
				case "LabelFontSize":
				{
					NativeElement.LabelFontSize = XamarinFormElement.LabelFontSize;
					break;
				}
				case "LabelFontAttributes":
				{
					// Forms font attributes become the native typeface style.
					NativeElement.LabelFontStyle = PlatformAPIConverter.ToTypefaceStyle(XamarinFormElement.LabelFontAttributes);
					break;
				}
				case "UseValueForAutoCalloutLabels":
				{
					NativeElement.UseValueForAutoCalloutLabels = XamarinFormElement.UseValueForAutoCalloutLabels;
					break;
				}
				case "XMemberPath":
				{
					NativeElement.XMemberPath = XamarinFormElement.XMemberPath;
					break;
				}
				case "YMemberPath":
				{
					NativeElement.YMemberPath = XamarinFormElement.YMemberPath;
					break;
				}
			}

			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			// An empty or null name triggers a full refresh, so all six values are written back.
			// Only these six properties flow native-to-Forms here; other native names go only to
			// the base.
			if (String.IsNullOrEmpty(propertyName))
			{
				((Xamarin.Forms.IElementController) XamarinFormElement).SetValueFromRenderer(CalloutLayer.ContentMemberPathProperty, NativeElement.ContentMemberPath);
				((Xamarin.Forms.IElementController) XamarinFormElement).SetValueFromRenderer(CalloutLayer.IsCalloutOffsettingEnabledProperty, NativeElement.IsCalloutOffsettingEnabled);
				((Xamarin.Forms.IElementController) XamarinFormElement).SetValueFromRenderer(CalloutLayer.KeyMemberPathProperty, NativeElement.KeyMemberPath);
				((Xamarin.Forms.IElementController) XamarinFormElement).SetValueFromRenderer(CalloutLayer.LabelMemberPathProperty, NativeElement.LabelMemberPath);
				((Xamarin.Forms.IElementController) XamarinFormElement).SetValueFromRenderer(CalloutLayer.XMemberPathProperty, NativeElement.XMemberPath);
				((Xamarin.Forms.IElementController) XamarinFormElement).SetValueFromRenderer(CalloutLayer.YMemberPathProperty, NativeElement.YMemberPath);
			}
			else
			{
				// For a single name, only that property is written back; the value goes through
				// SetValueFromRenderer on the ordinary bindable property.
				switch (propertyName)
				{
					case "ContentMemberPath":
						((Xamarin.Forms.IElementController) XamarinFormElement).SetValueFromRenderer(CalloutLayer.ContentMemberPathProperty, NativeElement.ContentMemberPath);
						break;
					case "IsCalloutOffsettingEnabled":
						((Xamarin.Forms.IElementController) XamarinFormElement).SetValueFromRenderer(CalloutLayer.IsCalloutOffsettingEnabledProperty, NativeElement.IsCalloutOffsettingEnabled);
						break;
					case "KeyMemberPath":
						((Xamarin.Forms.IElementController) XamarinFormElement).SetValueFromRenderer(CalloutLayer.KeyMemberPathProperty, NativeElement.KeyMemberPath);
						break;
					case "LabelMemberPath":
						((Xamarin.Forms.IElementController) XamarinFormElement).SetValueFromRenderer(CalloutLayer.LabelMemberPathProperty, NativeElement.LabelMemberPath);
						break;
					case "XMemberPath":
						((Xamarin.Forms.IElementController) XamarinFormElement).SetValueFromRenderer(CalloutLayer.XMemberPathProperty, NativeElement.XMemberPath);
						break;
					case "YMemberPath":
						((Xamarin.Forms.IElementController) XamarinFormElement).SetValueFromRenderer(CalloutLayer.YMemberPathProperty, NativeElement.YMemberPath);
						break;
				}
			}

			// The base runs after the six properties, and for every name.
			base.OnNativePropertyChanged(propertyName);
		}

		private void OnNativeElement_CalloutContentUpdating(object sender, global::Infragistics.Controls.Charts.CalloutContentUpdatingEventArgs args)
		{

			// The native arguments are converted to their Forms type, and the event is raised with
			// the mediator as sender.
			CalloutContentUpdatingEventArgs xfE = (CalloutContentUpdatingEventArgs)WidgetUtilities.FromNativeToXfObject(args);

			this._calloutContentUpdating.Invoke(this, xfE);
		}

		event CalloutContentUpdatingEventHandler ICalloutLayerImplementation.CalloutContentUpdating
		{
			add
			{
				var oldEvent = _calloutContentUpdating;
				_calloutContentUpdating += value;
				// The native event is hooked only when the first Forms handler arrives, so an
				// unobserved callout layer raises nothing into the mediator.
				if (_calloutContentUpdating != null && oldEvent == null)
				{
					(this.NativeElement as global::Infragistics.Controls.Charts.CalloutLayer).CalloutContentUpdating += this.OnNativeElement_CalloutContentUpdating;
				}
			}
			remove
			{
				var oldEvent = _calloutContentUpdating;
				_calloutContentUpdating -= value;
				// It is unhooked once the last Forms handler is gone, so the native layer holds no
				// reference back to the mediator.
				if (_calloutContentUpdating == null && oldEvent != null)
				{
					(this.NativeElement as global::Infragistics.Controls.Charts.CalloutLayer).CalloutContentUpdating -= this.OnNativeElement_CalloutContentUpdating;
				}
			}
		}
		private void OnNativeElement_CalloutLabelUpdating(object sender, global::Infragistics.Controls.Charts.CalloutLabelUpdatingEventArgs args)
		{

			// Relayed the same way as content updates: the arguments are converted and raised with
			// the mediator as sender.
			CalloutLabelUpdatingEventArgs xfE = (CalloutLabelUpdatingEventArgs)WidgetUtilities.FromNativeToXfObject(args);

			this._calloutLabelUpdating.Invoke(this, xfE);
		}

		event CalloutLabelUpdatingEventHandler ICalloutLayerImplementation.CalloutLabelUpdating
		{
			add
			{
				var oldEvent = _calloutLabelUpdating;
				_calloutLabelUpdating += value;
				// The label event follows the same first-subscriber rule.
				if (_calloutLabelUpdating != null && oldEvent == null)
				{
					(this.NativeElement as global::Infragistics.Controls.Charts.CalloutLayer).CalloutLabelUpdating += this.OnNativeElement_CalloutLabelUpdating;
				}
			}
			remove
			{
				var oldEvent = _calloutLabelUpdating;
				_calloutLabelUpdating -= value;
				if (_calloutLabelUpdating == null && oldEvent != null)
				{
					(this.NativeElement as global::Infragistics.Controls.Charts.CalloutLayer).CalloutLabelUpdating -= this.OnNativeElement_CalloutLabelUpdating;
				}
			}
		}
		private void OnNativeElement_CalloutSeriesSelecting(object sender, global::Infragistics.Controls.Charts.CalloutSeriesSelectingEventArgs args)
		{

			// Series-selecting arguments are converted to their Forms type before the event is
			// raised.
			CalloutSeriesSelectingEventArgs xfE = (CalloutSeriesSelectingEventArgs)WidgetUtilities.FromNativeToXfObject(args);

			this._calloutSeriesSelecting.Invoke(this, xfE);
		}

		event CalloutSeriesSelectingEventHandler ICalloutLayerImplementation.CalloutSeriesSelecting
		{
			add
			{
				var oldEvent = _calloutSeriesSelecting;
				_calloutSeriesSelecting += value;
				// Hooked on the native layer only when the first handler is added.
				if (_calloutSeriesSelecting != null && oldEvent == null)
				{
					(this.NativeElement as global::Infragistics.Controls.Charts.CalloutLayer).CalloutSeriesSelecting += this.OnNativeElement_CalloutSeriesSelecting;
				}
			}
			remove
			{
				var oldEvent = _calloutSeriesSelecting;
				_calloutSeriesSelecting -= value;
				if (_calloutSeriesSelecting == null && oldEvent != null)
				{
					(this.NativeElement as global::Infragistics.Controls.Charts.CalloutLayer).CalloutSeriesSelecting -= this.OnNativeElement_CalloutSeriesSelecting;
				}
			}
		}
		private void OnNativeElement_CalloutStyleUpdating(object sender, global::Infragistics.Controls.Charts.CalloutStyleUpdatingEventArgs args)
		{

			// Style-updating arguments are converted to their Forms type in the same way.
			CalloutStyleUpdatingEventArgs xfE = (CalloutStyleUpdatingEventArgs)WidgetUtilities.FromNativeToXfObject(args);

			this._calloutStyleUpdating.Invoke(this, xfE);
		}

		event CalloutStyleUpdatingEventHandler ICalloutLayerImplementation.CalloutStyleUpdating
		{
			add
			{
				var oldEvent = _calloutStyleUpdating;
				_calloutStyleUpdating += value;
				// The same pattern holds here: hooked on the first handler and unhooked after the
				// last.
				if (_calloutStyleUpdating != null && oldEvent == null)
				{
					(this.NativeElement as global::Infragistics.Controls.Charts.CalloutLayer).CalloutStyleUpdating += this.OnNativeElement_CalloutStyleUpdating;
				}
			}
			remove
			{
				var oldEvent = _calloutStyleUpdating;
				_calloutStyleUpdating -= value;
				if (_calloutStyleUpdating == null && oldEvent != null)
				{
					(this.NativeElement as global::Infragistics.Controls.Charts.CalloutLayer).CalloutStyleUpdating -= this.OnNativeElement_CalloutStyleUpdating;
				}
			}
		}

		/// <summary>
		/// Each delegate holds the Forms-side handlers for one event. While it is null, the
		/// matching native event is not hooked.
		/// </summary>
		private CalloutContentUpdatingEventHandler _calloutContentUpdating;
		private CalloutLabelUpdatingEventHandler _calloutLabelUpdating;
		private CalloutSeriesSelectingEventHandler _calloutSeriesSelecting;
		private CalloutStyleUpdatingEventHandler _calloutStyleUpdating;
	}
}
