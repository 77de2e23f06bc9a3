namespace Infragistics.Controls.Charts
{
	using System;
	using global::System.Text;
	using global::Android.Content;
	using global::Android.Views;
	using global::Android.Widget;
	using global::Android.Graphics;
	using global::Android.Util;
	using global::Infragistics.Core;
	using global::Infragistics.Portable.Runtime;
	using Infragistics.Controls.Charts.Implementation;
	using Infragistics.Controls.Charts;
	using System.Windows;
	using Infragistics.Core.Framework;
	using Infragistics.Core.Charts;
	using Infragistics.Portable.Components.UI.Framework;
	using Infragistics.Portable.Components.UI;
	using Infragistics.Core.Layouts;
	using Infragistics.Core.Media;
	using Infragistics.Portable.Controls;
	using Infragistics.Controls.Charts;
	
	
	
	
	
	
	
	
	/// <summary>
	/// Annotation layer that marks the final value of TargetSeries on the axis. Every property
	/// forwards to the implementation layer.
	/// </summary>
	public class FinalValueLayer : global::Infragistics.Controls.Charts.AnnotationLayer
	{
		
		/// <summary>
		/// Initializes a new instance of the <see cref="FinalValueLayer"/> class.
		/// </summary>
		public FinalValueLayer()
			: this(new Infragistics.Controls.Charts.Implementation.FinalValueLayer())
		{
		}
		
		
		
		internal FinalValueLayer(Infragistics.Controls.Charts.Implementation.FinalValueLayer impl)
			: base(impl)
		{
		}
		
		
		#region AxisAnnotationBackground
		
		/// <summary>
		/// Gets or sets the brush used to fill the background area of the final value layer area for final values.
		/// </summary>

		
		public Infragistics.Core.Graphics.Brush AxisAnnotationBackground
		{
			get
			{
				// Brushes pass through APIConverter in both directions on every get and set,
				// converting between the public and portable brush types.
				return Infragistics.Core.APIConverter.Convert(this.Implementation.AxisAnnotationBackground);
			}

			set
			{
				this.Implementation.AxisAnnotationBackground = Infragistics.Core.APIConverter.Convert(value);
			}
		}
		#endregion // AxisAnnotationBackground
		
		#region AxisAnnotationInterpolatedValuePrecision
		
		/// <summary>
		/// Gets or sets the numeric rounding of the interpolated value.
		/// </summary>

		
		public int AxisAnnotationInterpolatedValuePrecision
		{
			get
			{
				// The precision is passed through unchanged, and this wrapper applies no range
				// check.
				return this.Implementation.AxisAnnotationInterpolatedValuePrecision;
			}

			set
			{
				this.Implementation.AxisAnnotationInterpolatedValuePrecision = value;
			}
		}
		#endregion // AxisAnnotationInterpolatedValuePrecision
		
		#region AxisAnnotationOutline
		
		/// <summary>
		/// Gets or sets the brush used to fill the strokes of the axis annotations.
		/// </summary>

		
		public Infragistics.Core.Graphics.Brush AxisAnnotationOutline
		{
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.AxisAnnotationOutline);
			}

			set
			{
				this.Implementation.AxisAnnotationOutline = Infragistics.Core.APIConverter.Convert(value);
			}
		}
		#endregion // AxisAnnotationOutline
		
		#region AxisAnnotationPaddingBottom
		
		/// <summary>
		/// Gets or sets the padding around the value inside the annotation bottom of the final value layer area.
		/// </summary>

		
		public double AxisAnnotationPaddingBottom
		{
			get
			{
				// The padding values go through as given. Unlike the doughnut view's stroke
				// thickness, this wrapper does no dip-to-pixel conversion.
				return this.Implementation.AxisAnnotationPaddingBottom;
			}

			set
			{
				this.Implementation.AxisAnnotationPaddingBottom = value;
			}
		}
		#endregion // AxisAnnotationPaddingBottom
		
		#region AxisAnnotationPaddingLeft
		
		/// <summary>
		/// Gets or sets the padding around the value inside the annotation left of the final value layer area.
		/// </summary>

		
		public double AxisAnnotationPaddingLeft
		{
			get
			{
				return this.Implementation.AxisAnnotationPaddingLeft;
			}

			set
			{
				this.Implementation.AxisAnnotationPaddingLeft = value;
			}
		}
		#endregion // AxisAnnotationPaddingLeft
		
		#region AxisAnnotationPaddingRight
		
		/// <summary>
		/// Gets or sets the padding around the value inside the annotation right of the final value layer area.
		/// </summary>

		
		public double AxisAnnotationPaddingRight
		{
			get
			{
				return this.Implementation.AxisAnnotationPaddingRight;
			}

			set
			{
				this.Implementation.AxisAnnotationPaddingRight = value;
			}
		}
		#endregion // AxisAnnotationPaddingRight
		
		#region AxisAnnotationPaddingTop
		
		/// <summary>
		/// Gets or sets the padding around the value inside the annotation top of the final value layer area.
		/// </summary>

		
		public double AxisAnnotationPaddingTop
		{
			get
			{
				return this.Implementation.AxisAnnotationPaddingTop;
			}

			set
			{
				this.Implementation.AxisAnnotationPaddingTop = value;
			}
		}
		#endregion // AxisAnnotationPaddingTop
		
		#region AxisAnnotationStrokeThickness
		
		/// <summary>
		/// Gets or sets the thickness of the strokes of the axis annotations.
		/// </summary>

		
		public double AxisAnnotationStrokeThickness
		{
			get
			{
				// The thickness is also passed through without unit conversion.
				return this.Implementation.AxisAnnotationStrokeThickness;
			}

			set
			{
				this.Implementation.AxisAnnotationStrokeThickness = value;
			}
		}
		#endregion // AxisAnnotationStrokeThickness
		
		#region AxisAnnotationTextColor
		
		/// <summary>
		/// Gets or sets the brush used to fill the color of the text value.
		/// </summary>

		
		public Infragistics.Core.Graphics.Brush AxisAnnotationTextColor
		{
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.AxisAnnotationTextColor);
			}

			set
			{
				this.Implementation.AxisAnnotationTextColor = Infragistics.Core.APIConverter.Convert(value);
			}
		}
		#endregion // AxisAnnotationTextColor
		
		#region FinalValueSelectionMode
		
		/// <summary>
		/// Gets or sets the <see cref="FinalValueSelectionMode"/> for final values.
		/// </summary>

		
		public FinalValueSelectionMode FinalValueSelectionMode
		{
			get
			{
				// The enum value is shared by the public and implementation sides, so no
				// conversion is needed.
				return (Infragistics.Controls.Charts.FinalValueSelectionMode)this.Implementation.FinalValueSelectionMode;
			}

			set
			{
				this.Implementation.FinalValueSelectionMode = (Infragistics.Controls.Charts.Implementation.FinalValueSelectionMode)value;
			}
		}
		#endregion // FinalValueSelectionMode
		internal Infragistics.Controls.Charts.Implementation.FinalValueLayer Implementation
		{
			get
			{
				// This downcast holds because both constructors pass a FinalValueLayer
				// implementation to the base.
				return (Infragistics.Controls.Charts.Implementation.FinalValueLayer)this._implementation;
			}
		}
		
		#region TargetSeries
		
		/// <summary>
		/// Gets or sets the <see cref="Series"/> data that this layer will display.
		/// </summary>

		[Infragistics.Portable.Runtime.JsonAPITreatAsRef]
		public Series TargetSeries
		{
			get
			{
				return (global::Infragistics.Controls.Charts.Series)global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.TargetSeries);
			}

			set
			{
				// The public series is mapped back to its implementation before it is stored. The
				// cast throws if the mapped object is not an implementation Series.
				this.Implementation.TargetSeries = (Infragistics.Controls.Charts.Implementation.Series)global::Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
			}
		}
		#endregion // TargetSeries
		/// <summary>
		/// The base raises its shared properties first. Each name listed below is re-raised under
		/// the same name, and other names get no extra notification from this class.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			
			switch (propertyName)
			{
				case "AxisAnnotationBackground":
				
				this.OnPropertyChanged(propertyName);
				break;
				case "AxisAnnotationInterpolatedValuePrecision":
				
				this.OnPropertyChanged(propertyName);
				break;
				case "AxisAnnotationOutline":
				
				this.OnPropertyChanged(propertyName);
				break;
				case "AxisAnnotationPaddingBottom":
				
				this.OnPropertyChanged(propertyName);
				break;
				case "AxisAnnotationPaddingLeft":
				
				this.OnPropertyChanged(propertyName);
				break;
				case "AxisAnnotationPaddingRight":
				
				this.OnPropertyChanged(propertyName);
				break;
				case "AxisAnnotationPaddingTop":
				
				this.OnPropertyChanged(propertyName);
				break;
				case "AxisAnnotationStrokeThickness":
				
				this.OnPropertyChanged(propertyName);
				break;
				case "AxisAnnotationTextColor":
				
				this.OnPropertyChanged(propertyName);
				break;
				case "FinalValueSelectionMode":
				
				this.OnPropertyChanged(propertyName);
				break;
				case "TargetSeries":
				
				this.OnPropertyChanged(propertyName);
				break;
			}
		}
	}
}
