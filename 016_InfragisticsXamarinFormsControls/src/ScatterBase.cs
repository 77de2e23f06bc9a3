/*
 * Declares the bindable settings shared by scatter-style chart series: how the trend line looks
 * and what kind it is, a cap on markers, marker collision handling, the two numeric axes, and the
 * member paths that pick X and Y values from data items. Every settable property follows one
 * pattern. It is a BindableProperty with a default, and its validation callback calls MarkHasValue
 * with the property's name and then returns true, so no value is ever rejected.
 * ActualTrendLineBrush is the exception: outside code can only read it, and it is written only
 * through its internal key.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
namespace Infragistics.XamarinForms.Controls.Charts
{
	public abstract class ScatterBase : MarkerSeries
	{
		public ScatterBase()
		{
		}
		/// <summary>
		/// Runs once before the type is first used; each derived series class repeats the same Init
		/// call in its own static constructor.
		/// </summary>
		static ScatterBase()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
		/// <summary>
		/// The key stays internal so only code in this assembly can write the value, while
		/// CreateReadOnly gives public callers just the read-only property below; the value is null
		/// until assembly code assigns one.
		/// </summary>
		internal static readonly BindablePropertyKey ActualTrendLineBrushPropertyKey = BindableProperty.CreateReadOnly("ActualTrendLineBrush", typeof(Infragistics.XamarinForms.Brush), typeof(ScatterBase), null, BindingMode.OneWayToSource, null, null, null, null);
		public static readonly BindableProperty ActualTrendLineBrushProperty = ActualTrendLineBrushPropertyKey.BindableProperty;
		public Infragistics.XamarinForms.Brush ActualTrendLineBrush
		{
			get
			{
				return (Infragistics.XamarinForms.Brush)this.GetValue(ActualTrendLineBrushProperty); 
			}
			// Writes through the key because Xamarin.Forms refuses SetValue on the public
			// read-only BindableProperty.
			internal set
			{
				this.SetValue(ActualTrendLineBrushPropertyKey, value); 
			}
		}

		/// <summary>
		/// The validation lambda records the property name through MarkHasValue and returns true,
		/// so any enum value is accepted; the default is None, and every writable property below
		/// has the same lambda shape.
		/// </summary>
		public static readonly BindableProperty MarkerCollisionAvoidanceProperty = BindableProperty.Create("MarkerCollisionAvoidance", typeof(CollisionAvoidanceType), typeof(ScatterBase), CollisionAvoidanceType.None, BindingMode.OneWay, (o, v) => { (o as ScatterBase).MarkHasValue("MarkerCollisionAvoidance"); return true; });
		public CollisionAvoidanceType MarkerCollisionAvoidance
		{
			get
			{
				return (CollisionAvoidanceType)this.GetValue(MarkerCollisionAvoidanceProperty); 
			}
			set
			{
				this.SetValue(MarkerCollisionAvoidanceProperty, value); 
			}
		}

		/// <summary>
		/// Defaults to 400; no range is enforced here, so zero or negative counts pass validation
		/// and are stored as given.
		/// </summary>
		public static readonly BindableProperty MaximumMarkersProperty = BindableProperty.Create("MaximumMarkers", typeof(int), typeof(ScatterBase), (int)400, BindingMode.OneWay, (o, v) => { (o as ScatterBase).MarkHasValue("MaximumMarkers"); return true; });
		public int MaximumMarkers
		{
			get
			{
				return (int)this.GetValue(MaximumMarkersProperty); 
			}
			set
			{
				this.SetValue(MaximumMarkersProperty, value); 
			}
		}

		public static readonly BindableProperty TrendLineBrushProperty = BindableProperty.Create("TrendLineBrush", typeof(Infragistics.XamarinForms.Brush), typeof(ScatterBase), null, BindingMode.OneWay, (o, v) => { (o as ScatterBase).MarkHasValue("TrendLineBrush"); return true; });
		public Infragistics.XamarinForms.Brush TrendLineBrush
		{
			get
			{
				return (Infragistics.XamarinForms.Brush)this.GetValue(TrendLineBrushProperty); 
			}
			set
			{
				this.SetValue(TrendLineBrushProperty, value); 
			}
		}

		/// <summary>
		/// Defaults to 7 and is not range-checked, so any int reaches MarkHasValue and storage
		/// unchanged.
		/// </summary>
		public static readonly BindableProperty TrendLinePeriodProperty = BindableProperty.Create("TrendLinePeriod", typeof(int), typeof(ScatterBase), (int)7, BindingMode.OneWay, (o, v) => { (o as ScatterBase).MarkHasValue("TrendLinePeriod"); return true; });
		public int TrendLinePeriod
		{
			get
			{
				return (int)this.GetValue(TrendLinePeriodProperty); 
			}
			set
			{
				this.SetValue(TrendLinePeriodProperty, value); 
			}
		}

		/// <summary>
		/// The literal is cast to double so the default matches the declared return type, which
		/// BindableProperty.Create requires; the default is 1.5.
		/// </summary>
		public static readonly BindableProperty TrendLineThicknessProperty = BindableProperty.Create("TrendLineThickness", typeof(double), typeof(ScatterBase), (double)1.5, BindingMode.OneWay, (o, v) => { (o as ScatterBase).MarkHasValue("TrendLineThickness"); return true; });
		public double TrendLineThickness
		{
			get
			{
				return (double)this.GetValue(TrendLineThicknessProperty); 
			}
			set
			{
				this.SetValue(TrendLineThicknessProperty, value); 
			}
		}

		public static readonly BindableProperty TrendLineTypeProperty = BindableProperty.Create("TrendLineType", typeof(Infragistics.XamarinForms.Controls.TrendLineType), typeof(ScatterBase), Infragistics.XamarinForms.Controls.TrendLineType.None, BindingMode.OneWay, (o, v) => { (o as ScatterBase).MarkHasValue("TrendLineType"); return true; });
		public Infragistics.XamarinForms.Controls.TrendLineType TrendLineType
		{
			get
			{
				return (Infragistics.XamarinForms.Controls.TrendLineType)this.GetValue(TrendLineTypeProperty); 
			}
			set
			{
				this.SetValue(TrendLineTypeProperty, value); 
			}
		}

		/// <summary>
		/// Null by default, so the series has no X axis until one is assigned; the typed property
		/// accepts only NumericXAxis instances.
		/// </summary>
		public static readonly BindableProperty XAxisProperty = BindableProperty.Create("XAxis", typeof(NumericXAxis), typeof(ScatterBase), null, BindingMode.OneWay, (o, v) => { (o as ScatterBase).MarkHasValue("XAxis"); return true; });
		[Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute]
		[Infragistics.Portable.Runtime.TSWidgetNameBindingAttribute("bindAxes:axes:Ig*AxisComponent")]
		public NumericXAxis XAxis
		{
			get
			{
				return (NumericXAxis)this.GetValue(XAxisProperty); 
			}
			set
			{
				this.SetValue(XAxisProperty, value); 
			}
		}

		/// <summary>
		/// Names the data item member read for X values; it is null by default and stored without
		/// any check that such a member exists.
		/// </summary>
		public static readonly BindableProperty XMemberPathProperty = BindableProperty.Create("XMemberPath", typeof(string), typeof(ScatterBase), null, BindingMode.OneWay, (o, v) => { (o as ScatterBase).MarkHasValue("XMemberPath"); return true; });
		public string XMemberPath
		{
			get
			{
				return (string)this.GetValue(XMemberPathProperty); 
			}
			set
			{
				this.SetValue(XMemberPathProperty, value); 
			}
		}

		/// <summary>
		/// Mirrors XAxis for the vertical axis: null until assigned, and only NumericYAxis
		/// instances fit the property type.
		/// </summary>
		public static readonly BindableProperty YAxisProperty = BindableProperty.Create("YAxis", typeof(NumericYAxis), typeof(ScatterBase), null, BindingMode.OneWay, (o, v) => { (o as ScatterBase).MarkHasValue("YAxis"); return true; });
		[Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute]
		[Infragistics.Portable.Runtime.TSWidgetNameBindingAttribute("bindAxes:axes:Ig*AxisComponent")]
		public NumericYAxis YAxis
		{
			get
			{
				return (NumericYAxis)this.GetValue(YAxisProperty); 
			}
			set
			{
				this.SetValue(YAxisProperty, value); 
			}
		}

		public static readonly BindableProperty YMemberPathProperty = BindableProperty.Create("YMemberPath", typeof(string), typeof(ScatterBase), null, BindingMode.OneWay, (o, v) => { (o as ScatterBase).MarkHasValue("YMemberPath"); return true; });
		public string YMemberPath
		{
			get
			{
				return (string)this.GetValue(YMemberPathProperty); 
			}
			set
			{
				this.SetValue(YMemberPathProperty, value); 
			}
		}

	}

}
