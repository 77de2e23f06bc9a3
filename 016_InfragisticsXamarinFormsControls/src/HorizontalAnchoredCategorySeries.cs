using Infragistics.XamarinForms.Controls.Charts;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// This is the base class for all anchored category series that render within a rectangular viewport based off category X and numeric Y axes.
	/// </summary>
	public abstract class HorizontalAnchoredCategorySeries : 
		global::Infragistics.XamarinForms.Controls.Charts.AnchoredCategorySeries
	{
		/// <summary>
		/// Registration runs once before this base type or any subclass is first used.
		/// </summary>
		static HorizontalAnchoredCategorySeries ()
		{
			global::Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>Initializes a new instance of the <see cref="HorizontalAnchoredCategorySeries" /> class.</summary>
		protected HorizontalAnchoredCategorySeries()
		{
		}
		/// <summary>
		/// Gets or sets the category axis to use for the the x axis.
		/// </summary>
		/// <value>The X Axis.</value>
		[global::Infragistics.Portable.Runtime.TSWidgetNameBindingAttribute( "bindAxes:axes:Ig*AxisComponent" )]
		[global::Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute]
		public global::Infragistics.XamarinForms.Controls.Charts.CategoryAxisBase XAxis
		{
			get
			{
				// The cast requires the stored value to be a CategoryAxisBase or null;
				// BindableProperty enforces the declared type on set.
				return (global::Infragistics.XamarinForms.Controls.Charts.CategoryAxisBase)this.GetValue( XAxisProperty);
			}
			set
			{
				this.SetValue( XAxisProperty, value);
			}
		} 
		/// <summary>Backing BindableProperty for <see cref="XAxis" />.</summary>
		public static readonly BindableProperty XAxisProperty = BindableProperty.Create("XAxis", typeof(global::Infragistics.XamarinForms.Controls.Charts.CategoryAxisBase), typeof(global::Infragistics.XamarinForms.Controls.Charts.HorizontalAnchoredCategorySeries), ( object )null, BindingMode.OneWay,  (o, v) => 
		{
			(( global::Infragistics.XamarinForms.Controls.Charts.HorizontalAnchoredCategorySeries )o).MarkHasValue("XAxis");
			// Always accepts; it only marks XAxis as explicitly set, and the default is null.
			return true;
		});
		/// <summary>
		/// Gets or sets the numeric axis to use for the y axis.
		/// 
		/// </summary>
		/// <value>The Y Axis.</value>
		[global::Infragistics.Portable.Runtime.TSWidgetNameBindingAttribute( "bindAxes:axes:Ig*AxisComponent" )]
		[global::Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute]
		public global::Infragistics.XamarinForms.Controls.Charts.NumericYAxis YAxis
		{
			get
			{
				// Null until an axis is assigned.
				return (global::Infragistics.XamarinForms.Controls.Charts.NumericYAxis)this.GetValue( YAxisProperty);
			}
			set
			{
				this.SetValue( YAxisProperty, value);
			}
		} 
		/// <summary>Backing BindableProperty for <see cref="YAxis" />.</summary>
		public static readonly BindableProperty YAxisProperty = BindableProperty.Create("YAxis", typeof(global::Infragistics.XamarinForms.Controls.Charts.NumericYAxis), typeof(global::Infragistics.XamarinForms.Controls.Charts.HorizontalAnchoredCategorySeries), ( object )null, BindingMode.OneWay,  (o, v) => 
		{
			(( global::Infragistics.XamarinForms.Controls.Charts.HorizontalAnchoredCategorySeries )o).MarkHasValue("YAxis");
			// Always accepts; it only records that YAxis was set.
			return true;
		});
	}

	/// <summary>
	/// This is the base class for all range category series that render within a rectangular viewport based off category X and numeric Y axes.
	/// </summary>
	public abstract class HorizontalRangeCategorySeries : 
		global::Infragistics.XamarinForms.Controls.Charts.RangeCategorySeries
	{
		/// <summary>
		/// Same registration guard as the anchored base.
		/// </summary>
		static HorizontalRangeCategorySeries ()
		{
			global::Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>Initializes a new instance of the <see cref="HorizontalRangeCategorySeries" /> class.</summary>
		protected HorizontalRangeCategorySeries()
		{
		}
		/// <summary>
		/// Gets or sets the category axis to use for the the x axis.
		/// </summary>
		/// <value>The X Axis.</value>
		[global::Infragistics.Portable.Runtime.TSWidgetNameBindingAttribute( "bindAxes:axes:Ig*AxisComponent" )]
		[global::Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute]
		public global::Infragistics.XamarinForms.Controls.Charts.CategoryAxisBase XAxis
		{
			get
			{
				// Null until a category axis is assigned.
				return (global::Infragistics.XamarinForms.Controls.Charts.CategoryAxisBase)this.GetValue( XAxisProperty);
			}
			set
			{
				this.SetValue( XAxisProperty, value);
			}
		} 
		/// <summary>Backing BindableProperty for <see cref="XAxis" />.</summary>
		public static readonly BindableProperty XAxisProperty = BindableProperty.Create("XAxis", typeof(global::Infragistics.XamarinForms.Controls.Charts.CategoryAxisBase), typeof(global::Infragistics.XamarinForms.Controls.Charts.HorizontalRangeCategorySeries), ( object )null, BindingMode.OneWay,  (o, v) => 
		{
			(( global::Infragistics.XamarinForms.Controls.Charts.HorizontalRangeCategorySeries )o).MarkHasValue("XAxis");
			// No validation; it only marks XAxis as set.
			return true;
		});
		/// <summary>
		/// Gets or sets the numeric axis to use for the y axis.
		/// 
		/// </summary>
		/// <value>The Y Axis.</value>
		[global::Infragistics.Portable.Runtime.TSWidgetNameBindingAttribute( "bindAxes:axes:Ig*AxisComponent" )]
		[global::Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute]
		public global::Infragistics.XamarinForms.Controls.Charts.NumericYAxis YAxis
		{
			get
			{
				// Null until a numeric axis is assigned.
				return (global::Infragistics.XamarinForms.Controls.Charts.NumericYAxis)this.GetValue( YAxisProperty);
			}
			set
			{
				this.SetValue( YAxisProperty, value);
			}
		} 
		/// <summary>Backing BindableProperty for <see cref="YAxis" />.</summary>
		public static readonly BindableProperty YAxisProperty = BindableProperty.Create("YAxis", typeof(global::Infragistics.XamarinForms.Controls.Charts.NumericYAxis), typeof(global::Infragistics.XamarinForms.Controls.Charts.HorizontalRangeCategorySeries), ( object )null, BindingMode.OneWay,  (o, v) => 
		{
			(( global::Infragistics.XamarinForms.Controls.Charts.HorizontalRangeCategorySeries )o).MarkHasValue("YAxis");
			// No validation; it only marks YAxis as set.
			return true;
		});
	}

	/// <summary>
	/// Base class for stacked series that are based on a XAxis,YAxis pair or some other axis scaling
	/// </summary>
	public abstract class HorizontalStackedSeriesBase : 
		global::Infragistics.XamarinForms.Controls.Charts.StackedSeriesBase
	{
		static HorizontalStackedSeriesBase ()
		{
			// Same registration guard as the other horizontal bases.
			global::Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>Initializes a new instance of the <see cref="HorizontalStackedSeriesBase" /> class.</summary>
		protected HorizontalStackedSeriesBase()
		{
		}
		/// <summary>
		/// Gets or sets the category axis to use for the the x axis.
		/// </summary>
		/// <value>The X Axis.</value>
		[global::Infragistics.Portable.Runtime.TSWidgetNameBindingAttribute( "bindAxes:axes:Ig*AxisComponent" )]
		[global::Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute]
		public global::Infragistics.XamarinForms.Controls.Charts.CategoryAxisBase XAxis
		{
			get
			{
				// Null until a category axis is assigned.
				return (global::Infragistics.XamarinForms.Controls.Charts.CategoryAxisBase)this.GetValue( XAxisProperty);
			}
			set
			{
				this.SetValue( XAxisProperty, value);
			}
		} 
		/// <summary>Backing BindableProperty for <see cref="XAxis" />.</summary>
		public static readonly BindableProperty XAxisProperty = BindableProperty.Create("XAxis", typeof(global::Infragistics.XamarinForms.Controls.Charts.CategoryAxisBase), typeof(global::Infragistics.XamarinForms.Controls.Charts.HorizontalStackedSeriesBase), ( object )null, BindingMode.OneWay,  (o, v) => 
		{
			(( global::Infragistics.XamarinForms.Controls.Charts.HorizontalStackedSeriesBase )o).MarkHasValue("XAxis");
			// Always returns true after flagging XAxis as set.
			return true;
		});
		/// <summary>
		/// Gets or sets the Y axis to use for the y coordinates.
		/// </summary>
		/// <value>The Y Axis.</value>
		[global::Infragistics.Portable.Runtime.TSWidgetNameBindingAttribute( "bindAxes:axes:Ig*AxisComponent" )]
		[global::Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute]
		public global::Infragistics.XamarinForms.Controls.Charts.NumericYAxis YAxis
		{
			get
			{
				// Null until a numeric axis is assigned.
				return (global::Infragistics.XamarinForms.Controls.Charts.NumericYAxis)this.GetValue( YAxisProperty);
			}
			set
			{
				this.SetValue( YAxisProperty, value);
			}
		} 
		/// <summary>Backing BindableProperty for <see cref="YAxis" />.</summary>
		public static readonly BindableProperty YAxisProperty = BindableProperty.Create("YAxis", typeof(global::Infragistics.XamarinForms.Controls.Charts.NumericYAxis), typeof(global::Infragistics.XamarinForms.Controls.Charts.HorizontalStackedSeriesBase), ( object )null, BindingMode.OneWay,  (o, v) => 
		{
			(( global::Infragistics.XamarinForms.Controls.Charts.HorizontalStackedSeriesBase )o).MarkHasValue("YAxis");
			// Always returns true after flagging YAxis as set.
			return true;
		});
	}

}
