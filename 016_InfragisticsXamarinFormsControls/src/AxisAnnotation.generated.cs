using Infragistics.Controls.Charts.Util;
using System.ComponentModel;
using Infragistics.Controls.Charts;
using Infragistics.XamarinForms.Controls.Charts;
using Infragistics.XamarinForms.Controls.Charts.Layers;
using Infragistics.Portable.Runtime;
using Infragistics.Collections;
using Infragistics.Collections;
namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Control that is used to display Annotations for an axis.
	/// </summary>
	public class AxisAnnotation : IXFWidgetExternalObject, INotifyPropertyChanged
	{
		#region Internal
		internal readonly Infragistics.Controls.Charts.Implementation.AxisAnnotation _implementation;
		#region FormatLabel
		/// <summary>
		/// Bridges the inner event to the public one. The inner event args are mapped to their
		/// wrapper before handlers see them.
		/// </summary>
		private void OnFormatLabel(object sender, Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventArgs item)
		{
			OnFormatLabel((Infragistics.XamarinForms.Controls.Charts.AxisFormatLabelEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(item));
		}
		#endregion //FormatLabel

		/// <summary>
		/// Initializes a new instance of the <see cref="AxisAnnotation"/> class.
		/// </summary>
		public AxisAnnotation ()
		: this(new Infragistics.Controls.Charts.Implementation.AxisAnnotation())
		{
		}

		/// <summary>
		/// Shared by the public constructor and by the runtime when it wraps an existing inner
		/// annotation.
		/// </summary>
		internal AxisAnnotation (Infragistics.Controls.Charts.Implementation.AxisAnnotation impl)
		{
			this._implementation = impl;
			// The back-reference lets the inner annotation be mapped back to this wrapper, for
			// example when its events are forwarded.
			this._implementation.XfExternalObject = this;
		}
		#endregion //Internal
		
		/// <summary>
		/// Registers the wrapper mappings that OnFormatLabel needs to convert event args.
		/// </summary>
		static AxisAnnotation()
		{
			Infragistics.XamarinForms.Controls.Charts.DataChartXFExternalObjectRegistration.Init();
		}
		
		/// <summary>
		/// The Background Property.
		/// </summary>
		public Infragistics.XamarinForms.Brush Background
		{
			get 
			{
				return XFAPIConverter.ConvertInternal(this.Implementation.Background);
			}
			set 
			{
				this.Implementation.Background = XFAPIConverter.ConvertInternal(value);
			}
		}
		/// <summary>
		/// The amount of padding applied to the bottom side of the Annotation's background.
		/// </summary>
		public double BackgroundPaddingBottom
		{
			get 
			{
				return this.Implementation.BackgroundPaddingBottom;
			}
			set 
			{
				this.Implementation.BackgroundPaddingBottom = value;
			}
		}
		/// <summary>
		/// The amount of padding applied to the left side of the Annotation's background.
		/// </summary>
		public double BackgroundPaddingLeft
		{
			get 
			{
				return this.Implementation.BackgroundPaddingLeft;
			}
			set 
			{
				this.Implementation.BackgroundPaddingLeft = value;
			}
		}
		/// <summary>
		/// The amount of padding applied to the right side of the Annotation's background.
		/// </summary>
		public double BackgroundPaddingRight
		{
			get 
			{
				return this.Implementation.BackgroundPaddingRight;
			}
			set 
			{
				this.Implementation.BackgroundPaddingRight = value;
			}
		}
		/// <summary>
		/// The amount of padding applied to the top side of the Annotation's background.
		/// </summary>
		public double BackgroundPaddingTop
		{
			get 
			{
				return this.Implementation.BackgroundPaddingTop;
			}
			set 
			{
				this.Implementation.BackgroundPaddingTop = value;
			}
		}
		internal Infragistics.Controls.Charts.Implementation.AxisAnnotation Implementation
		{
			get 
			{
				return this._implementation;
			}
		}
		object IXFWidgetExternalObject.XFInternalObject
		{
			get 
			{
				return this.Implementation;
			}
		}
		/// <summary>
		/// The Outline Property.
		/// </summary>
		public Infragistics.XamarinForms.Brush Outline
		{
			get 
			{
				return XFAPIConverter.ConvertInternal(this.Implementation.Outline);
			}
			set 
			{
				this.Implementation.Outline = XFAPIConverter.ConvertInternal(value);
			}
		}
		/// <summary>
		/// The Outline Thickness Property.
		/// </summary>
		public double StrokeThickness
		{
			get 
			{
				return this.Implementation.StrokeThickness;
			}
			set 
			{
				this.Implementation.StrokeThickness = value;
			}
		}
		/// <summary>
		/// Gets or sets text displayed if no bindings are within the Axis's range.
		/// </summary>
		public string Text
		{
			get 
			{
				return this.Implementation.Text;
			}
			set 
			{
				this.Implementation.Text = value;
			}
		}
		/// <summary>
		/// The text color Property.
		/// </summary>
		public Infragistics.XamarinForms.Brush TextColor
		{
			get 
			{
				return XFAPIConverter.ConvertInternal(this.Implementation.TextColor);
			}
			set 
			{
				this.Implementation.TextColor = XFAPIConverter.ConvertInternal(value);
			}
		}
		/// <summary>
		/// Gets or sets the value that this Annotation is positioned at along its associated Axis.
		/// </summary>
		public object Value
		{
			get 
			{
				return this.Implementation.Value;
			}
			set 
			{
				this.Implementation.Value = value;
			}
		}
		/// <summary>
		/// Passes through to the inner annotation. It discards the extent cached there, so that the
		/// next layout measures it again.
		/// </summary>
		public void ResetCachedExtent()
		{
			this.Implementation.ResetCachedExtent();
		}
		/// <summary>
		/// Returns the label text as resolved by the inner annotation.
		/// </summary>
		public string ResolveLabelValue()
		{
			return this.Implementation.ResolveLabelValue();
		}
		public event Infragistics.XamarinForms.Controls.Charts.AxisFormatLabelEventHandler FormatLabel
		{
			add 
			{
				var __oldHandler = this._formatLabel;
				this._formatLabel += value;
				var __newHandler = this._formatLabel;
				// The inner event is hooked only when the first handler arrives. Later
				// subscriptions add no extra inner hooks, so each label raises one forward.
				if (null != __newHandler && null == __oldHandler)
				{
					this.Implementation.FormatLabel += this.OnFormatLabel;
				}
			}
			remove 
			{
				var __oldHandler = this._formatLabel;
				this._formatLabel -= value;
				var __newHandler = this._formatLabel;
				// The inner hook is dropped when the last handler leaves. After that, the inner
				// annotation keeps no delegate pointing at this wrapper.
				if (null == __newHandler && null != __oldHandler)
				{
					this.Implementation.FormatLabel -= this.OnFormatLabel;
				}
			}
		}
		private AxisFormatLabelEventHandler _formatLabel;
		protected virtual void OnFormatLabel(Infragistics.XamarinForms.Controls.Charts.AxisFormatLabelEventArgs e)
		{
			// Copying to a local means a handler removed on another thread cannot turn the field
			// null between the check and the call.
			var handler = this._formatLabel;
			if (null != handler)
			{
				handler(this, e);
			}
		}
		protected virtual void OnPropertyChanged(string propertyName)
		{
			var handler = this._propertyChanged;
			if (null != handler)
			{
				// A new PropertyChangedEventArgs is allocated for each notification.
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		/// <summary>
		/// Occurs when a property of the layer changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add 
			{
				this._propertyChanged += value;
			}
			remove 
			{
				this._propertyChanged -= value;
			}
		}
		private PropertyChangedEventHandler _propertyChanged;
	}
}
