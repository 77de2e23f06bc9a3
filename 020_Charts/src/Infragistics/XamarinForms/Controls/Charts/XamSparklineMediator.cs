using System;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;
using Infragistics.Core;
using Infragistics.XamarinForms.Controls;
using Platform = Infragistics.XamarinForms.Controls.PlatformAPIConverter;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Relays a XamSparkline to its Android view: the element's properties (those it holds a value
	/// for, then each change) and its items go to the view, and the element's calls (resize, item
	/// notices, visual data, label formatting) reach the view through IXamSparklineImplementation.
	/// </summary>
	internal class XamSparklineMediator<TElement, TNative> : IMediator, IDisposable, IXFMediator,
		IXamSparklineImplementation where TElement : XamSparkline where TNative : Infragistics.Controls.Charts.SparklineView
	{
		internal readonly TNative NativeElement;
		private TElement _xamarinFormElement;

		static XamSparklineMediator()
		{
			SparklineXfRendererExternalObjectRegistration.Init();
		}

		internal XamSparklineMediator(TNative native)
		{
			NativeElement = native;
		}

		void IDisposable.Dispose()
		{
			if (_xamarinFormElement != null)
				this.OnElementChanged(_xamarinFormElement, null);
		}

		object IMediator.Source => _xamarinFormElement;
		object IMediator.Target => this.NativeElement;

		void IXFMediator.SetSource(object newSource)
		{
			this.XamarinFormElement = (TElement)newSource;
		}

		internal TElement XamarinFormElement
		{
			get
			{
				return _xamarinFormElement;
			}
			set
			{
				if (value != _xamarinFormElement)
				{
					var oldValue = _xamarinFormElement;
					_xamarinFormElement = value;
					OnElementChanged(oldValue, value);
				}
			}
		}

		protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
		{
			// The old element is only detached if it still points at this view.
			if (oldElement != null && oldElement.ConcreteObject == this.NativeElement)
				oldElement.ConcreteObject = null;
			if (newElement != null)
				newElement.ConcreteObject = this.NativeElement;

			if (oldElement != null)
				oldElement.InitializeImplementation(null);
			if (newElement != null)
				newElement.InitializeImplementation(this);

			if (oldElement != null)
			{
				((System.ComponentModel.INotifyPropertyChanged)oldElement).PropertyChanged -= OnElementPropertyChanged;
			}
			if (newElement != null)
			{
				// Copies the list first, as each push may change the element's set of valued
				// properties; only properties that hold a value are pushed.
				foreach (var propertyName in new List<string>(newElement.GetPropertiesWithValues()))
				{
					this.OnElementPropertyChanged(propertyName);
				}
				((System.ComponentModel.INotifyPropertyChanged)newElement).PropertyChanged += OnElementPropertyChanged;
				newElement.ActualPixelScalingRatio = this.NativeElement.ActualPixelScalingRatio;
			}
		}

		private void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (this.XamarinFormElement == null)
				return;
			this.OnElementPropertyChanged(e.PropertyName);
		}

		internal virtual void OnElementPropertyChanged(string propertyName)
		{
			switch (propertyName)
			{
				case "Brush":
					this.NativeElement.Brush = XamarinFormElement.Brush.ConvertInternal().Convert();
					break;
				case "DisplayType":
					this.NativeElement.DisplayType = (Infragistics.Controls.Charts.SparklineDisplayType)XamarinFormElement.DisplayType;
					break;
				case "FirstMarkerBrush":
					this.NativeElement.FirstMarkerBrush = XamarinFormElement.FirstMarkerBrush.ConvertInternal().Convert();
					break;
				case "FirstMarkerSize":
					this.NativeElement.FirstMarkerSize = XamarinFormElement.FirstMarkerSize;
					break;
				case "FirstMarkerVisibility":
					this.NativeElement.FirstMarkerVisibility = XamarinFormElement.FirstMarkerVisibility;
					break;
				case "FontAttributes":
					// Xamarin.Forms FontAttributes becomes the Android typeface style the view uses.
					this.NativeElement.FontStyle = Platform.ToTypefaceStyle(XamarinFormElement.FontAttributes);
					break;
				case "FontFamily":
					this.NativeElement.FontFamily = XamarinFormElement.FontFamily;
					break;
				case "FontSize":
					this.NativeElement.FontSize = XamarinFormElement.FontSize;
					break;
				case "HighMarkerBrush":
					this.NativeElement.HighMarkerBrush = XamarinFormElement.HighMarkerBrush.ConvertInternal().Convert();
					break;
				case "HighMarkerSize":
					this.NativeElement.HighMarkerSize = XamarinFormElement.HighMarkerSize;
					break;
				case "HighMarkerVisibility":
					this.NativeElement.HighMarkerVisibility = XamarinFormElement.HighMarkerVisibility;
					break;
				case "HorizontalAxisBrush":
					this.NativeElement.HorizontalAxisBrush = XamarinFormElement.HorizontalAxisBrush.ConvertInternal().Convert();
					break;
				case "HorizontalAxisVisibility":
					this.NativeElement.HorizontalAxisVisibility = XamarinFormElement.HorizontalAxisVisibility;
					break;
				case "ItemsSource":
					this.NativeElement.ItemsSource = XamarinFormElement.ItemsSource;
					break;
				case "LabelMemberPath":
					this.NativeElement.LabelMemberPath = XamarinFormElement.LabelMemberPath;
					break;
				case "LastMarkerBrush":
					this.NativeElement.LastMarkerBrush = XamarinFormElement.LastMarkerBrush.ConvertInternal().Convert();
					break;
				case "LastMarkerSize":
					this.NativeElement.LastMarkerSize = XamarinFormElement.LastMarkerSize;
					break;
				case "LastMarkerVisibility":
					this.NativeElement.LastMarkerVisibility = XamarinFormElement.LastMarkerVisibility;
					break;
				case "LineThickness":
					this.NativeElement.LineThickness = XamarinFormElement.LineThickness;
					break;
				case "LowMarkerBrush":
					this.NativeElement.LowMarkerBrush = XamarinFormElement.LowMarkerBrush.ConvertInternal().Convert();
					break;
				case "LowMarkerSize":
					this.NativeElement.LowMarkerSize = XamarinFormElement.LowMarkerSize;
					break;
				case "LowMarkerVisibility":
					this.NativeElement.LowMarkerVisibility = XamarinFormElement.LowMarkerVisibility;
					break;
				case "MarkerBrush":
					this.NativeElement.MarkerBrush = XamarinFormElement.MarkerBrush.ConvertInternal().Convert();
					break;
				case "MarkerSize":
					this.NativeElement.MarkerSize = XamarinFormElement.MarkerSize;
					break;
				case "MarkerVisibility":
					this.NativeElement.MarkerVisibility = XamarinFormElement.MarkerVisibility;
					break;
				case "NegativeBrush":
					this.NativeElement.NegativeBrush = XamarinFormElement.NegativeBrush.ConvertInternal().Convert();
					break;
				case "NegativeMarkerBrush":
					this.NativeElement.NegativeMarkerBrush = XamarinFormElement.NegativeMarkerBrush.ConvertInternal().Convert();
					break;
				case "NegativeMarkerSize":
					this.NativeElement.NegativeMarkerSize = XamarinFormElement.NegativeMarkerSize;
					break;
				case "NegativeMarkerVisibility":
					this.NativeElement.NegativeMarkerVisibility = XamarinFormElement.NegativeMarkerVisibility;
					break;
				case "NormalRangeFill":
					this.NativeElement.NormalRangeFill = XamarinFormElement.NormalRangeFill.ConvertInternal().Convert();
					break;
				case "NormalRangeMaximum":
					this.NativeElement.NormalRangeMaximum = XamarinFormElement.NormalRangeMaximum;
					break;
				case "NormalRangeMinimum":
					this.NativeElement.NormalRangeMinimum = XamarinFormElement.NormalRangeMinimum;
					break;
				case "NormalRangeVisibility":
					this.NativeElement.NormalRangeVisibility = XamarinFormElement.NormalRangeVisibility;
					break;
				case "PixelScalingRatio":
					this.NativeElement.PixelScalingRatio = XamarinFormElement.PixelScalingRatio;
					// The view works its actual ratio out from this one; the element reads it back.
					XamarinFormElement.ActualPixelScalingRatio = this.NativeElement.ActualPixelScalingRatio;
					break;
				case "TextColor":
					this.NativeElement.TextColor = XamarinFormElement.TextColor.ConvertInternal().Convert();
					break;
				case "TrendLineBrush":
					this.NativeElement.TrendLineBrush = XamarinFormElement.TrendLineBrush.ConvertInternal().Convert();
					break;
				case "TrendLinePeriod":
					this.NativeElement.TrendLinePeriod = XamarinFormElement.TrendLinePeriod;
					break;
				case "TrendLineThickness":
					this.NativeElement.TrendLineThickness = XamarinFormElement.TrendLineThickness;
					break;
				case "TrendLineType":
					this.NativeElement.TrendLineType = (global::Infragistics.Controls.TrendLineType)XamarinFormElement.TrendLineType;
					break;
				case "UnknownValuePlotting":
					this.NativeElement.UnknownValuePlotting = (global::Infragistics.Controls.UnknownValuePlotting)XamarinFormElement.UnknownValuePlotting;
					break;
				case "ValueMemberPath":
					this.NativeElement.ValueMemberPath = XamarinFormElement.ValueMemberPath;
					break;
				case "VerticalAxisBrush":
					this.NativeElement.VerticalAxisBrush = XamarinFormElement.VerticalAxisBrush.ConvertInternal().Convert();
					break;
				case "VerticalAxisVisibility":
					this.NativeElement.VerticalAxisVisibility = XamarinFormElement.VerticalAxisVisibility;
					break;
			}
		}

		#region IXamSparklineImplementation

		void IXamSparklineImplementation.Destroy()
		{
			NativeElement.Destroy();
		}

		void IXamSparklineImplementation.NotifyResized()
		{
			NativeElement.NotifyResized();
		}

		void IXamSparklineImplementation.NotifySetItem(object source_, int index, object oldItem, object newItem)
		{
			NativeElement.NotifySetItem(source_, index, oldItem, newItem);
		}

		void IXamSparklineImplementation.NotifyClearItems(object source_)
		{
			NativeElement.NotifyClearItems(source_);
		}

		void IXamSparklineImplementation.NotifyInsertItem(object source_, int index, object newItem)
		{
			NativeElement.NotifyInsertItem(source_, index, newItem);
		}

		void IXamSparklineImplementation.NotifyRemoveItem(object source_, int index, object oldItem)
		{
			NativeElement.NotifyRemoveItem(source_, index, oldItem);
		}

		Infragistics.Controls.Charts.VisualData.SparklineVisualData IXamSparklineImplementation.ExportVisualData()
		{
			return NativeElement.ExportVisualData();
		}

		string IXamSparklineImplementation.ExportSerializedVisualData()
		{
			return NativeElement.ExportSerializedVisualData();
		}

		private SparklineFormatLabelEventHandler _formatLabel;
		/// <summary>
		/// The view's arguments are wrapped in their Xamarin.Forms type, so a label the handler
		/// sets goes back to the view.
		/// </summary>
		private void OnNativeElement_FormatLabel(object sender, Infragistics.Controls.Charts.SparklineFormatLabelEventArgs args)
		{
			var xfArgs = (SparklineFormatLabelEventArgs)WidgetUtilities.FromNativeToXfObject(args);
			this._formatLabel(this, xfArgs);
		}
		/// <summary>
		/// The view's event is hooked on the first handler and unhooked when the last one leaves.
		/// </summary>
		event SparklineFormatLabelEventHandler IXamSparklineImplementation.FormatLabel
		{
			add
			{
				var old = this._formatLabel;
				this._formatLabel += value;
				if (this._formatLabel != null && old == null)
					this.NativeElement.FormatLabel += this.OnNativeElement_FormatLabel;
			}
			remove
			{
				var old = this._formatLabel;
				this._formatLabel -= value;
				if (this._formatLabel == null && old != null)
					this.NativeElement.FormatLabel -= this.OnNativeElement_FormatLabel;
			}
		}

		#endregion IXamSparklineImplementation
	}
}
