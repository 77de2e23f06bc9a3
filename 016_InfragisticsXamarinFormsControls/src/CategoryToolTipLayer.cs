using System.Runtime.CompilerServices;
using Infragistics.Portable.Runtime;
using Infragistics.Drawing;
using Xamarin.Forms;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a crosshair/callout intersection hint layer that tracks based on a categorical data which defines crosshair position and index, and also the callout collection.
	/// </summary>
	public class CategoryToolTipLayer : AnnotationLayer
	{
		#region Members

		/// <summary>
		/// Runs once for this type, before first use, so the renderer registration is in place when
		/// this layer is created. The static field initializers run before this body.
		/// </summary>
		static CategoryToolTipLayer()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Identifies the TargetAxis bindable property.
		/// </summary>
		public static readonly BindableProperty TargetAxisProperty = BindableProperty.Create("TargetAxis", 
			typeof(Infragistics.XamarinForms.Controls.Charts.Axis), 
			typeof(CategoryToolTipLayer), 
			(Infragistics.XamarinForms.Controls.Charts.Axis)null, 
			BindingMode.OneWay, 
			(BindableObject o, object v) => 
			{ 
				(o as CategoryToolTipLayer).MarkHasValue("TargetAxis");  
				// The callback accepts every value, null included. It only records that TargetAxis
				// was set explicitly.
				return true;
			}, 
			null, 
			null, 
			null, 
			null);

		/// <summary>
		/// Identifies the ToolTipPosition bindable property.
		/// </summary>
		public static readonly BindableProperty ToolTipPositionProperty = BindableProperty.Create("ToolTipPosition", 
			typeof(CategoryTooltipLayerPosition), 
			typeof(CategoryToolTipLayer), 
			CategoryTooltipLayerPosition.Auto, 
			BindingMode.OneWay, 
			(BindableObject o, object v) => 
			{ 
				(o as CategoryToolTipLayer).MarkHasValue("ToolTipPosition");  
				// Stays Auto until a value is set.
				return true;
			}, 
			null, 
			null, 
			null, 
			null);

		/// <summary>
		/// Identifies the UseInterpolation bindable property.
		/// </summary>
		public static readonly BindableProperty UseInterpolationProperty = BindableProperty.Create("UseInterpolation", 
			typeof(bool), 
			typeof(CategoryToolTipLayer), 
			false, 
			BindingMode.OneWay, 
			(BindableObject o, object v) => 
			{ 
				(o as CategoryToolTipLayer).MarkHasValue("UseInterpolation");  
				// Defaults to false. Each class registers its own BindableProperty, so this is
				// independent of the UseInterpolation property on CategoryItemHighlightLayer.
				return true;
			}, 
			null, 
			null, 
			null, 
			null);
		#endregion
		#region Constructors
		#endregion
		#region Methods

		#endregion
		#region Properties
		#region TargetAxis

		/// <summary>
		/// This is the axis which provides data for the callout text.
		/// </summary>
		/// <remarks>
		/// If a value for this is not specified a default axis will be looked up for the <see cref="CategoryToolTipLayer"/>.
		/// </remarks>
		[JsonAPITreatAsRefAttribute]
		public Infragistics.XamarinForms.Controls.Charts.Axis TargetAxis
		{
			get
			{
				// Null when never set.
				return (Infragistics.XamarinForms.Controls.Charts.Axis)this.GetValue(CategoryToolTipLayer.TargetAxisProperty);
			}
			set
			{
				this.SetValue(CategoryToolTipLayer.TargetAxisProperty, value);
			}
		}

		#endregion // TargetAxis
		#region ToolTipPosition

		/// <summary>
		/// Defines where to place the callout part of this ToolTip.
		/// </summary>
		public CategoryTooltipLayerPosition ToolTipPosition
		{
			get
			{
				return (CategoryTooltipLayerPosition)this.GetValue(CategoryToolTipLayer.ToolTipPositionProperty);
			}
			set
			{
				this.SetValue(CategoryToolTipLayer.ToolTipPositionProperty, value);
			}
		}

		#endregion // ToolTipPosition

		#region UseInterpolation

		/// <summary>
		/// Gets or sets whether to use interpolation for higlights that don't exist in TargetSeries.
		/// </summary>
		public bool UseInterpolation
		{
			get
			{
				return (bool)this.GetValue(CategoryToolTipLayer.UseInterpolationProperty);
			}
			set
			{
				this.SetValue(CategoryToolTipLayer.UseInterpolationProperty, value);
			}
		}

		#endregion // UseInterpolation


		#endregion
	}
}
