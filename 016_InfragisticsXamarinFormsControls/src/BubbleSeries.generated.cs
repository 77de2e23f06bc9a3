using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Collections;
using Infragistics.Collections;
namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Series that renders bubbles representing sized point data.
	/// </summary>
	public class BubbleSeries : ScatterBase
	{
		#region Ctors
		/// <summary>
		/// Constructor
		/// </summary>
		public BubbleSeries ()
		{
		}

		#endregion
		static BubbleSeries ()
		{
			// Registers the renderer-side wrapper mappings before the series or its bindable
			// properties are used.
			Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
		}
		/// <summary>
		/// Identifies the <see cref="Infragistics.XamarinForms.Controls.Charts.BubbleSeries.FillMemberPath"/> property.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty FillMemberPathProperty = Xamarin.Forms.BindableProperty.Create("FillMemberPath", typeof(string), typeof(BubbleSeries), (object)null, Xamarin.Forms.BindingMode.OneWay, (Xamarin.Forms.BindableObject o, object v)=> { ((BubbleSeries)o).MarkHasValue("FillMemberPath"); return true; });
		/// <summary>
		/// Identifies the <see cref="Infragistics.XamarinForms.Controls.Charts.BubbleSeries.FillScale"/> property.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty FillScaleProperty = Xamarin.Forms.BindableProperty.Create("FillScale", typeof(Infragistics.XamarinForms.Controls.Charts.BrushScale), typeof(BubbleSeries), (object)null, Xamarin.Forms.BindingMode.OneWay, (Xamarin.Forms.BindableObject o, object v)=> { ((BubbleSeries)o).MarkHasValue("FillScale"); return true; });
		/// <summary>
		/// Identifies the <see cref="Infragistics.XamarinForms.Controls.Charts.BubbleSeries.LabelMemberPath"/> property.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty LabelMemberPathProperty = Xamarin.Forms.BindableProperty.Create("LabelMemberPath", typeof(string), typeof(BubbleSeries), (object)null, Xamarin.Forms.BindingMode.OneWay, (Xamarin.Forms.BindableObject o, object v)=> { ((BubbleSeries)o).MarkHasValue("LabelMemberPath"); return true; });
		/// <summary>
		/// Identifies the <see cref="Infragistics.XamarinForms.Controls.Charts.BubbleSeries.RadiusMemberPath"/> property.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty RadiusMemberPathProperty = Xamarin.Forms.BindableProperty.Create("RadiusMemberPath", typeof(string), typeof(BubbleSeries), (object)null, Xamarin.Forms.BindingMode.OneWay, (Xamarin.Forms.BindableObject o, object v)=> { ((BubbleSeries)o).MarkHasValue("RadiusMemberPath"); return true; });
		/// <summary>
		/// Identifies the <see cref="Infragistics.XamarinForms.Controls.Charts.BubbleSeries.RadiusScale"/> property.
		/// </summary>
		public static readonly Xamarin.Forms.BindableProperty RadiusScaleProperty = Xamarin.Forms.BindableProperty.Create("RadiusScale", typeof(Infragistics.XamarinForms.Controls.Charts.SizeScale), typeof(BubbleSeries), (object)null, Xamarin.Forms.BindingMode.OneWay, (Xamarin.Forms.BindableObject o, object v)=> { ((BubbleSeries)o).MarkHasValue("RadiusScale"); return true; });
		/// <summary>
		/// Gets or sets a property path to a value within a data source for pulling fill color values for each bubble.
		/// </summary>
		public string FillMemberPath
		{
			get 
			{
				return (string)GetValue(FillMemberPathProperty);
			}
			set 
			{
				// The default is null, which leaves no member path for fill values. Each validate
				// callback here always returns true and only records that the property was
				// explicitly set.
				SetValue(FillMemberPathProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets a brush scale object describing the brushes to use for rendering this series when using the ItemBrushes property.
		/// </summary>
		public Infragistics.XamarinForms.Controls.Charts.BrushScale FillScale
		{
			get 
			{
				return (Infragistics.XamarinForms.Controls.Charts.BrushScale)GetValue(FillScaleProperty);
			}
			set 
			{
				// The default is null. The scale is stored as given, with no copy made in this
				// class.
				SetValue(FillScaleProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets a property path to a value within a data source for pulling in labels for each bubble.
		/// </summary>
		public string LabelMemberPath
		{
			get 
			{
				return (string)GetValue(LabelMemberPathProperty);
			}
			set 
			{
				// The default is null, which leaves no label path. The string is not checked
				// against the data source here.
				SetValue(LabelMemberPathProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets a property path to a value within a data source for pulling radii values for each bubble. The value must be greater than or equal to 0.
		/// </summary>
		public string RadiusMemberPath
		{
			get 
			{
				return (string)GetValue(RadiusMemberPathProperty);
			}
			set 
			{
				// The default is null. The non-negative radius rule belongs to the data values at
				// the path, and nothing here enforces it.
				SetValue(RadiusMemberPathProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets a size scale object describing the sizes to use for rendering this series when using the ItemSizes property.
		/// </summary>
		public Infragistics.XamarinForms.Controls.Charts.SizeScale RadiusScale
		{
			get 
			{
				return (Infragistics.XamarinForms.Controls.Charts.SizeScale)GetValue(RadiusScaleProperty);
			}
			set 
			{
				// The default is null. The size scale is stored as given, and nothing in this
				// class relates it to RadiusMemberPath.
				SetValue(RadiusScaleProperty, value);
			}
		}
	}
}
