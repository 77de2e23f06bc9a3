using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Core;
using Infragistics.Portable;
using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Charts;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Basic ring series used for <see cref="XamDoughnutChart"/>.
	/// </summary>
	public abstract class RingSeriesBase : ElementBase, IXFWidgetExternalObject
	{

		#region Members

            /// <summary>
            /// Null until assigned through ConcreteObject. CreateXfMediator and XFInternalObject
            /// test it to decide whether a mediator is still needed.
            /// </summary>
            object _concreteObject;
		
            /// <summary>
            /// Assigned only in InitializeImplementation. While it is null, the Implementation
            /// getter triggers mediator creation.
            /// </summary>
            IRingSeriesBaseImplementation _implementation;
		
		#endregion //Members

		#region Registration

            /// <summary>
            /// A static constructor runs once, after all static field initializers and before the
            /// first instance is created or any static member is used. So the BindableProperty
            /// registrations already exist when both Init calls run, and both registrations
            /// complete before any ExternalObjectFactory call made by this class.
            /// </summary>
            static RingSeriesBase()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
			DataChartXFExternalObjectRegistration.Init();
		}

			#region BrushesProperty

		/// <summary>
		/// Identifies the <see cref="Brushes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty BrushesProperty = BindableProperty.Create(
			"Brushes",
			typeof(BrushCollection),
			typeof(RingSeriesBase),
			null,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("Brushes");
					// The validator never rejects a value. It exists so that MarkHasValue records
					// that the property was set explicitly. Every property below uses the same
					// pattern, so no value, including null, NaN or out-of-range numbers, is ever
					// refused here.
					return true;
				}, null, null, null,
			(o) =>
				{
					// The default value creator runs per instance on first read, so each series
					// gets its own collection rather than one shared default. It reads _styleInfo,
					// which instance field initialization has already filled before any GetValue
					// call can happen.
					return ((RingSeriesBase)o).CreateDefaultBrushes();
				});

		#endregion BrushesProperty
		
			#region ChartProperty

		/// <summary>
		/// Backing store for the read-only <see cref="Chart"/> property
		/// </summary>
		internal static readonly BindablePropertyKey ChartPropertyKey = BindableProperty.CreateReadOnly(
			"Chart",
			typeof(XamDoughnutChart),
			typeof(RingSeriesBase),
			null,
			BindingMode.OneWayToSource);

		/// <summary>
		/// Identifies the read-only <see cref="Chart"/> dependency property.
		/// </summary>
		public static readonly BindableProperty ChartProperty = ChartPropertyKey.BindableProperty;

		#endregion //ChartProperty
		
			#region FontBrushProperty

		/// <summary>
		/// Identifies the <see cref="FontBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty FontBrushProperty = BindableProperty.Create(
			"FontBrush",
			typeof(Brush),
			typeof(RingSeriesBase),
			null,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("FontBrush");
					return true;
				}, null, null, null,
		null);

		#endregion //FontBrushProperty
		
			#region IsSurfaceInteractionDisabledProperty

		/// <summary>
		/// Identifies the <see cref="IsSurfaceInteractionDisabled"/> dependency property.
		/// </summary>
		public static readonly BindableProperty IsSurfaceInteractionDisabledProperty = BindableProperty.Create(
			"IsSurfaceInteractionDisabled",
			typeof(bool),
			typeof(RingSeriesBase),
			false,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("IsSurfaceInteractionDisabled");
					return true;
				}, null, null, null,
		null);

		#endregion //IsSurfaceInteractionDisabledProperty
		
			#region ItemsSourceProperty

		/// <summary>
		/// Identifies the <see cref="ItemsSource"/> dependency property.
		/// </summary>
		public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
			"ItemsSource",
			typeof(System.Collections.IEnumerable),
			typeof(RingSeriesBase),
			null,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("ItemsSource");
					return true;
				}, null, null, null,
		null);

		#endregion //ItemsSourceProperty
		
			#region LabelExtentProperty

		/// <summary>
		/// Identifies the <see cref="LabelExtent"/> dependency property.
		/// </summary>
		public static readonly BindableProperty LabelExtentProperty = BindableProperty.Create(
			"LabelExtent",
			typeof(double),
			typeof(RingSeriesBase),
			10d,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("LabelExtent");
					return true;
				}, null, null, null,
		null);

		#endregion //LabelExtentProperty
		
			#region LabelInnerColorProperty

		/// <summary>
		/// Identifies the <see cref="LabelInnerColor"/> dependency property.
		/// </summary>
		public static readonly BindableProperty LabelInnerColorProperty = BindableProperty.Create(
			"LabelInnerColor",
			typeof(Brush),
			typeof(RingSeriesBase),
			null,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("LabelInnerColor");
					return true;
				}, null, null, null,
		null);

		#endregion //LabelInnerColorProperty
		
			#region LabelMemberPathProperty

		/// <summary>
		/// Identifies the <see cref="LabelMemberPath"/> dependency property.
		/// </summary>
		public static readonly BindableProperty LabelMemberPathProperty = BindableProperty.Create(
			"LabelMemberPath",
			typeof(string),
			typeof(RingSeriesBase),
			null,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("LabelMemberPath");
					return true;
				}, null, null, null,
		null);

		#endregion //LabelMemberPathProperty
		
			#region LabelOuterColorProperty

		/// <summary>
		/// Identifies the <see cref="LabelOuterColor"/> dependency property.
		/// </summary>
		public static readonly BindableProperty LabelOuterColorProperty = BindableProperty.Create(
			"LabelOuterColor",
			typeof(Brush),
			typeof(RingSeriesBase),
			null,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("LabelOuterColor");
					return true;
				}, null, null, null,
		null);

		#endregion //LabelOuterColorProperty
		
			#region LabelsPositionProperty

		/// <summary>
		/// Identifies the <see cref="LabelsPosition"/> dependency property.
		/// </summary>
		public static readonly BindableProperty LabelsPositionProperty = BindableProperty.Create(
			"LabelsPosition",
			typeof(LabelsPosition),
			typeof(RingSeriesBase),
			Infragistics.XamarinForms.Controls.Charts.LabelsPosition.Center,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("LabelsPosition");
					return true;
				}, null, null, null,
		null);

		#endregion //LabelsPositionProperty
		
			#region LeaderLineFillProperty

		/// <summary>
		/// Identifies the <see cref="LeaderLineFill"/> dependency property.
		/// </summary>
		public static readonly BindableProperty LeaderLineFillProperty = BindableProperty.Create(
			"LeaderLineFill",
			typeof(Brush),
			typeof(RingSeriesBase),
			null,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("LeaderLineFill");
					return true;
				}, null, null, null,
		null);

		#endregion //LeaderLineFillProperty
		
			#region LeaderLineMarginProperty

		/// <summary>
		/// Identifies the <see cref="LeaderLineMargin"/> dependency property.
		/// </summary>
		public static readonly BindableProperty LeaderLineMarginProperty = BindableProperty.Create(
			"LeaderLineMargin",
			typeof(double),
			typeof(RingSeriesBase),
			6d,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("LeaderLineMargin");
					return true;
				}, null, null, null,
		null);

		#endregion //LeaderLineMarginProperty
		
			#region LeaderLineOpacityProperty

		/// <summary>
		/// Identifies the <see cref="LeaderLineOpacity"/> dependency property.
		/// </summary>
		public static readonly BindableProperty LeaderLineOpacityProperty = BindableProperty.Create(
			"LeaderLineOpacity",
			typeof(double),
			typeof(RingSeriesBase),
			Double.NaN,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("LeaderLineOpacity");
					// The default is NaN, and every ==, < or > comparison with NaN is false. Code
					// reading this value must use double.IsNaN to detect the unset default. The
					// same holds for the other thickness and opacity properties that default to
					// NaN.
					return true;
				}, null, null, null,
		null);

		#endregion //LeaderLineOpacityProperty
		
			#region LeaderLineStrokeProperty

		/// <summary>
		/// Identifies the <see cref="LeaderLineStroke"/> dependency property.
		/// </summary>
		public static readonly BindableProperty LeaderLineStrokeProperty = BindableProperty.Create(
			"LeaderLineStroke",
			typeof(Brush),
			typeof(RingSeriesBase),
			null,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("LeaderLineStroke");
					return true;
				}, null, null, null,
		null);

		#endregion //LeaderLineStrokeProperty
		
			#region LeaderLineStrokeThicknessProperty

		/// <summary>
		/// Identifies the <see cref="LeaderLineStrokeThickness"/> dependency property.
		/// </summary>
		public static readonly BindableProperty LeaderLineStrokeThicknessProperty = BindableProperty.Create(
			"LeaderLineStrokeThickness",
			typeof(double),
			typeof(RingSeriesBase),
			Double.NaN,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("LeaderLineStrokeThickness");
					return true;
				}, null, null, null,
		null);

		#endregion //LeaderLineStrokeThicknessProperty
		
			#region LeaderLineTypeProperty

		/// <summary>
		/// Identifies the <see cref="LeaderLineType"/> dependency property.
		/// </summary>
		public static readonly BindableProperty LeaderLineTypeProperty = BindableProperty.Create(
			"LeaderLineType",
			typeof(LeaderLineType),
			typeof(RingSeriesBase),
			Infragistics.XamarinForms.Controls.Charts.LeaderLineType.Straight,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("LeaderLineType");
					return true;
				}, null, null, null,
		null);

		#endregion //LeaderLineTypeProperty
		
			#region LeaderLineVisibilityProperty

		/// <summary>
		/// Identifies the <see cref="LeaderLineVisibility"/> dependency property.
		/// </summary>
		public static readonly BindableProperty LeaderLineVisibilityProperty = BindableProperty.Create(
			"LeaderLineVisibility",
			typeof(Visibility),
			typeof(RingSeriesBase),
			Visibility.Visible,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("LeaderLineVisibility");
					return true;
				}, null, null, null,
		null);

		#endregion //LeaderLineVisibilityProperty
		
			#region LegendProperty

		/// <summary>
		/// Identifies the <see cref="Legend"/> dependency property.
		/// </summary>
		public static readonly BindableProperty LegendProperty = BindableProperty.Create(
			"Legend",
			typeof(LegendBase),
			typeof(RingSeriesBase),
			null,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("Legend");
					return true;
				}, null, null, null,
		null);

		#endregion //LegendProperty
		
			#region LegendLabelMemberPathProperty

		/// <summary>
		/// Identifies the <see cref="LegendLabelMemberPath"/> dependency property.
		/// </summary>
		public static readonly BindableProperty LegendLabelMemberPathProperty = BindableProperty.Create(
			"LegendLabelMemberPath",
			typeof(string),
			typeof(RingSeriesBase),
			null,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("LegendLabelMemberPath");
					return true;
				}, null, null, null,
		null);

		#endregion //LegendLabelMemberPathProperty
		
			#region OthersCategoryFillProperty

		/// <summary>
		/// Identifies the <see cref="OthersCategoryFill"/> dependency property.
		/// </summary>
		public static readonly BindableProperty OthersCategoryFillProperty = BindableProperty.Create(
			"OthersCategoryFill",
			typeof(Brush),
			typeof(RingSeriesBase),
			null,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("OthersCategoryFill");
					return true;
				}, null, null, null,
		null);

		#endregion //OthersCategoryFillProperty
		
			#region OthersCategoryOpacityProperty

		/// <summary>
		/// Identifies the <see cref="OthersCategoryOpacity"/> dependency property.
		/// </summary>
		public static readonly BindableProperty OthersCategoryOpacityProperty = BindableProperty.Create(
			"OthersCategoryOpacity",
			typeof(double),
			typeof(RingSeriesBase),
			Double.NaN,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("OthersCategoryOpacity");
					return true;
				}, null, null, null,
		null);

		#endregion //OthersCategoryOpacityProperty
		
			#region OthersCategoryStrokeProperty

		/// <summary>
		/// Identifies the <see cref="OthersCategoryStroke"/> dependency property.
		/// </summary>
		public static readonly BindableProperty OthersCategoryStrokeProperty = BindableProperty.Create(
			"OthersCategoryStroke",
			typeof(Brush),
			typeof(RingSeriesBase),
			null,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("OthersCategoryStroke");
					return true;
				}, null, null, null,
		null);

		#endregion //OthersCategoryStrokeProperty
		
			#region OthersCategoryStrokeThicknessProperty

		/// <summary>
		/// Identifies the <see cref="OthersCategoryStrokeThickness"/> dependency property.
		/// </summary>
		public static readonly BindableProperty OthersCategoryStrokeThicknessProperty = BindableProperty.Create(
			"OthersCategoryStrokeThickness",
			typeof(double),
			typeof(RingSeriesBase),
			Double.NaN,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("OthersCategoryStrokeThickness");
					return true;
				}, null, null, null,
		null);

		#endregion //OthersCategoryStrokeThicknessProperty
		
			#region OthersCategoryTextProperty

		/// <summary>
		/// Identifies the <see cref="OthersCategoryText"/> dependency property.
		/// </summary>
		public static readonly BindableProperty OthersCategoryTextProperty = BindableProperty.Create(
			"OthersCategoryText",
			typeof(string),
			typeof(RingSeriesBase),
			"Others",
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("OthersCategoryText");
					return true;
				}, null, null, null,
		null);

		#endregion //OthersCategoryTextProperty
		
			#region OthersCategoryThresholdProperty

		/// <summary>
		/// Identifies the <see cref="OthersCategoryThreshold"/> dependency property.
		/// </summary>
		public static readonly BindableProperty OthersCategoryThresholdProperty = BindableProperty.Create(
			"OthersCategoryThreshold",
			typeof(double),
			typeof(RingSeriesBase),
			3d,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("OthersCategoryThreshold");
					// The default 3 is interpreted together with OthersCategoryType, whose default
					// is Percent. Changing one of these defaults without the other changes what 3
					// means.
					return true;
				}, null, null, null,
		null);

		#endregion //OthersCategoryThresholdProperty
		
			#region OthersCategoryTypeProperty

		/// <summary>
		/// Identifies the <see cref="OthersCategoryType"/> dependency property.
		/// </summary>
		public static readonly BindableProperty OthersCategoryTypeProperty = BindableProperty.Create(
			"OthersCategoryType",
			typeof(OthersCategoryType),
			typeof(RingSeriesBase),
			Infragistics.XamarinForms.Controls.Charts.OthersCategoryType.Percent,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("OthersCategoryType");
					return true;
				}, null, null, null,
		null);

		#endregion //OthersCategoryTypeProperty	
			#region OutlinesProperty

		/// <summary>
		/// Identifies the <see cref="Outlines"/> dependency property.
		/// </summary>
		public static readonly BindableProperty OutlinesProperty = BindableProperty.Create(
			"Outlines",
			typeof(BrushCollection),
			typeof(RingSeriesBase),
			null,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("Outlines");
					return true;
				}, null, null, null,
			(o) =>
				{
					// The same per-instance default as Brushes, taken from the Outlines of the
					// same style info, so the default fills and outlines come from one style set.
					return ((RingSeriesBase)o).CreateDefaultOutlines();
				});

		#endregion //OutlinesProperty
		
			#region RadiusFactorProperty

		/// <summary>
		/// Identifies the <see cref="RadiusFactor"/> dependency property.
		/// </summary>
		public static readonly BindableProperty RadiusFactorProperty = BindableProperty.Create(
			"RadiusFactor",
			typeof(double),
			typeof(RingSeriesBase),
			0.9,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("RadiusFactor");
					// The documented range is 0 to 1, with 0.9 as the default. Nothing in this
					// class clamps or rejects values outside that range.
					return true;
				}, null, null, null,
		null);

		#endregion //RadiusFactorProperty
		
			#region SelectedSliceFillProperty

		/// <summary>
		/// Identifies the <see cref="SelectedSliceFill"/> dependency property.
		/// </summary>
		public static readonly BindableProperty SelectedSliceFillProperty = BindableProperty.Create(
			"SelectedSliceFill",
			typeof(Brush),
			typeof(RingSeriesBase),
			null,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("SelectedSliceFill");
					return true;
				}, null, null, null,
		null);

		#endregion //SelectedSliceFillProperty
		
			#region SelectedSliceOpacityProperty

		/// <summary>
		/// Identifies the <see cref="SelectedSliceOpacity"/> dependency property.
		/// </summary>
		public static readonly BindableProperty SelectedSliceOpacityProperty = BindableProperty.Create(
			"SelectedSliceOpacity",
			typeof(double),
			typeof(RingSeriesBase),
			Double.NaN,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("SelectedSliceOpacity");
					return true;
				}, null, null, null,
		null);

		#endregion //SelectedSliceOpacityProperty
		
			#region SelectedSliceStrokeProperty

		/// <summary>
		/// Identifies the <see cref="SelectedSliceStroke"/> dependency property.
		/// </summary>
		public static readonly BindableProperty SelectedSliceStrokeProperty = BindableProperty.Create(
			"SelectedSliceStroke",
			typeof(Brush),
			typeof(RingSeriesBase),
			null,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("SelectedSliceStroke");
					return true;
				}, null, null, null,
		null);

		#endregion //SelectedSliceStrokeProperty
		
			#region SelectedSliceStrokeThicknessProperty

		/// <summary>
		/// Identifies the <see cref="SelectedSliceStrokeThickness"/> dependency property.
		/// </summary>
		public static readonly BindableProperty SelectedSliceStrokeThicknessProperty = BindableProperty.Create(
			"SelectedSliceStrokeThickness",
			typeof(double),
			typeof(RingSeriesBase),
			Double.NaN,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("SelectedSliceStrokeThickness");
					return true;
				}, null, null, null,
		null);

		#endregion //SelectedSliceStrokeThicknessProperty
		
			#region StartAngleProperty

		/// <summary>
		/// Identifies the <see cref="StartAngle"/> dependency property.
		/// </summary>
		public static readonly BindableProperty StartAngleProperty = BindableProperty.Create(
			"StartAngle",
			typeof(double),
			typeof(RingSeriesBase),
			0d,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("StartAngle");
					return true;
				}, null, null, null,
		null);

		#endregion //StartAngleProperty
		
			#region ValueMemberPathProperty

		/// <summary>
		/// Identifies the <see cref="ValueMemberPath"/> dependency property.
		/// </summary>
		public static readonly BindableProperty ValueMemberPathProperty = BindableProperty.Create(
			"ValueMemberPath",
			typeof(string),
			typeof(RingSeriesBase),
			null,
			BindingMode.OneWay,
			(o, v)=>
				{
					((RingSeriesBase)o).MarkHasValue("ValueMemberPath");
					return true;
				}, null, null, null,
		null);

		#endregion //ValueMemberPathProperty
		

		#endregion //Registration

		#region Constructor
		
		/// <summary>
		/// Initializes a new instance of the <see cref="RingSeriesBase"/> class.
		/// </summary>
		public RingSeriesBase()
		{
		}
		#endregion //Constructor

		#region Properties
		#region Public Properties

					#region Brushes

			/// <summary>
			/// Gets or sets a collection of brushes for the slices.
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// This property determines the fill brushes for individual items in the series.
			/// You can assign a different fill color to each item by adding more brushes to the collection.
			/// </para>
			/// <para class="body">
			/// <b>Note:</b> The brushes are used in a specified order. If the amount of items is bigger than the amount of brushes the first brush is reused until all the items have brushes assigned.
			/// </para>
			/// </remarks>
			public BrushCollection Brushes
			{
				get
				{
					return (BrushCollection)this.GetValue(RingSeriesBase.BrushesProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.BrushesProperty, value);
				}
			}

					#endregion Brushes
		
					#region Chart

			/// <summary>
			/// Gets the <see cref="XamDoughnutChart"/> that owns the series.  Null if it is not initialized.
			/// </summary>
			public XamDoughnutChart Chart
			{
				get
				{
					// Null until an owning chart has been assigned through the internal setter.
					return (XamDoughnutChart)this.GetValue(RingSeriesBase.ChartProperty);
				}
				internal set
				{
					// Writes through the internal key because the public ChartProperty is
					// read-only, and SetValue with it would throw. Only this assembly can assign
					// the owning chart.
					this.SetValue(RingSeriesBase.ChartPropertyKey, value);
				}
			}

					#endregion Chart
					#region ConcreteObject

			/// <summary>
			/// Gets the underlying widget object that encapsulates all of the functionality of this Xamarin.Forms wrapper.
			/// </summary>
            internal object ConcreteObject
			{
				get { return this._concreteObject; }
				set { this._concreteObject = value; }
			}
					#endregion //ConcreteObject

					#region FontBrush

			/// <summary>
			/// Gets or sets the brush used by the text in the labels.
			/// </summary>
			public Brush FontBrush
			{
				get
				{
					return (Brush)this.GetValue(RingSeriesBase.FontBrushProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.FontBrushProperty, value);
				}
			}

					#endregion FontBrush
			#region Implementation

			/// <summary>
			/// Provides access to the implementation of the control.
			/// </summary>
            internal IRingSeriesBaseImplementation Implementation
			{
				// The mediator is built lazily on first read. The result may still be null if
				// creation did not store an implementation, which is why every caller here tests
				// for null.
				get
				{
					if(this._implementation == null)
					{
						CreateXfMediator();
					}
					return this._implementation;
				}
			}
			#endregion //Implementation

					#region IsSurfaceInteractionDisabled

			/// <summary>
			/// Gets or sets whether interactions will be allowed to pass through to the chart surface when a series is visible. 
			/// By default this is false, which means any interaction a series is visible will create any zooming/scrolling behavior the chart has.
			/// If set to true, the mouse/touch input will be passed to a series hit detection and the potential zooming/scrolling on the chart will be blocked.
			/// </summary>
			public bool IsSurfaceInteractionDisabled
			{
				get
				{
					return (bool)this.GetValue(RingSeriesBase.IsSurfaceInteractionDisabledProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.IsSurfaceInteractionDisabledProperty, value);
				}
			}

					#endregion IsSurfaceInteractionDisabled
		
					#region ItemsSource

			/// <summary>
			/// Binds to data in another layer of the application.
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// Sets the source of the data (actual or remote) for this <see cref="XamDoughnutChart"/>.
			/// </para>
			/// </remarks>
			[JsonAPITreatAsRef()]
			[TSWidgetMemberName("dataSource")]
			public System.Collections.IEnumerable ItemsSource
			{
				get
				{
					return (System.Collections.IEnumerable)this.GetValue(RingSeriesBase.ItemsSourceProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.ItemsSourceProperty, value);
				}
			}

					#endregion ItemsSource
					#region LabelExtent

			/// <summary>
			/// Gets or sets a value for the width of the labels circle.
			/// </summary>
			public double LabelExtent
			{
				get
				{
					return (double)this.GetValue(RingSeriesBase.LabelExtentProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.LabelExtentProperty, value);
				}
			}

					#endregion LabelExtent

					#region LabelInnerColor

			/// <summary>
			/// Determines the fill brush for the circle around the labels.
			/// </summary>
			public Brush LabelInnerColor
			{
				get
				{
					return (Brush)this.GetValue(RingSeriesBase.LabelInnerColorProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.LabelInnerColorProperty, value);
				}
			}

					#endregion LabelInnerColor

					#region LabelMemberPath

			/// <summary>
			/// Gets or sets the name of the property that will be displayed in the item tooltips.
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// If you don't specify this value labels are not visible.
			/// </para>
			/// </remarks>
			public string LabelMemberPath
			{
				get
				{
					return (string)this.GetValue(RingSeriesBase.LabelMemberPathProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.LabelMemberPathProperty, value);
				}
			}

					#endregion LabelMemberPath
		
					#region LabelOuterColor

			/// <summary>
			/// Determines the stroke brush for the circle around the labels.
			/// </summary>
			public Brush LabelOuterColor
			{
				get
				{
					return (Brush)this.GetValue(RingSeriesBase.LabelOuterColorProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.LabelOuterColorProperty, value);
				}
			}

					#endregion LabelOuterColor

					#region LabelsPosition

			/// <summary>
			/// Gets or sets value that describes how the labels are positioned.
			/// </summary>
			public LabelsPosition LabelsPosition
			{
				get
				{
					return (LabelsPosition)this.GetValue(RingSeriesBase.LabelsPositionProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.LabelsPositionProperty, value);
				}
			}

					#endregion LabelsPosition

					#region LeaderLineFill

			/// <summary>
			/// Gets or sets the brush used for the line which connects the leader circle and center circle.
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// You can use this to change the way leader lines look.
			/// </para>
			/// </remarks>
			/// <seealso cref="RingSeriesBase.LeaderLineVisibility"/>
			public Brush LeaderLineFill
			{
				get
				{
					return (Brush)this.GetValue(RingSeriesBase.LeaderLineFillProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.LeaderLineFillProperty, value);
				}
			}

					#endregion LeaderLineFill

					#region LeaderLineMargin

			/// <summary>
			/// Gets or sets the value for the leader line margin.
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// You can use this to adjust the distance between the leader line and the pie chart series.
			/// </para> 
			/// </remarks>
			/// <seealso cref="RingSeriesBase.LeaderLineVisibility"/>
			public double LeaderLineMargin
			{
				get
				{
					return (double)this.GetValue(RingSeriesBase.LeaderLineMarginProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.LeaderLineMarginProperty, value);
				}
			}

					#endregion LeaderLineMargin

					#region LeaderLineOpacity

			/// <summary>
			/// Gets or sets the leader line opacity.
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// You can use this property to change the opacity of the leader line.
			/// </para>
			/// </remarks>
			/// <seealso cref="RingSeriesBase.LeaderLineVisibility"/>
			public double LeaderLineOpacity
			{
				get
				{
					return (double)this.GetValue(RingSeriesBase.LeaderLineOpacityProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.LeaderLineOpacityProperty, value);
				}
			}

					#endregion LeaderLineOpacity

					#region LeaderLineStroke

			/// <summary>
			/// Gets or sets the brush used for the stroke of the leader line.
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// You can use this to change the stroke of the leader line.
			/// </para>
			/// </remarks>
			/// <seealso cref="RingSeriesBase.LeaderLineVisibility"/>
			public Brush LeaderLineStroke
			{
				get
				{
					return (Brush)this.GetValue(RingSeriesBase.LeaderLineStrokeProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.LeaderLineStrokeProperty, value);
				}
			}

					#endregion LeaderLineStroke

					#region LeaderLineStrokeThickness

			/// <summary>
			/// Gets or sets the leader line stroke thickness.
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// You can use this property to change the thickness of the leader line.
			/// </para>
			/// </remarks>
			/// <seealso cref="RingSeriesBase.LeaderLineVisibility"/>
			public double LeaderLineStrokeThickness
			{
				get
				{
					return (double)this.GetValue(RingSeriesBase.LeaderLineStrokeThicknessProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.LeaderLineStrokeThicknessProperty, value);
				}
			}

					#endregion LeaderLineStrokeThickness

					#region LeaderLineType

			/// <summary>
			/// Gets or sets the leader line type.
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// You can use this property to change the look of the leader line.
			/// </para>
			/// </remarks>
			/// <seealso cref="RingSeriesBase.LeaderLineVisibility"/>
			public LeaderLineType LeaderLineType
			{
				get
				{
					return (LeaderLineType)this.GetValue(RingSeriesBase.LeaderLineTypeProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.LeaderLineTypeProperty, value);
				}
			}

					#endregion LeaderLineType

					#region LeaderLineVisibility

			/// <summary>
			/// Gets or sets the visibility of the leader line
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// You can use this property to determine whether leader line is visible or not.
			/// </para>
			/// </remarks>
			/// <seealso cref="RingSeriesBase.LeaderLineVisibility"/>
			public Visibility LeaderLineVisibility
			{
				get
				{
					return (Visibility)this.GetValue(RingSeriesBase.LeaderLineVisibilityProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.LeaderLineVisibilityProperty, value);
				}
			}

					#endregion LeaderLineVisibility

					#region Legend

			/// <summary>
			/// Gets or sets the legend attached to the series.
			/// </summary>
			[WinMDPropertyToObjectType()]
			public LegendBase Legend
			{
				get
				{
					return (LegendBase)this.GetValue(RingSeriesBase.LegendProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.LegendProperty, value);
				}
			}

					#endregion Legend

					#region LegendLabelMemberPath

			/// <summary>
			/// Gets or sets the name of the property to be used for obtaining labels for legend.
			/// </summary>
			public string LegendLabelMemberPath
			{
				get
				{
					return (string)this.GetValue(RingSeriesBase.LegendLabelMemberPathProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.LegendLabelMemberPathProperty, value);
				}
			}

					#endregion LegendLabelMemberPath

					#region OthersCategoryFill

			/// <summary>
			/// Gets or sets the brush used for the fill of the 'Others' category.
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// You can use this to change the fill of the ‘Others’ slice.
			/// </para>
			/// </remarks>
			public Brush OthersCategoryFill
			{
				get
				{
					return (Brush)this.GetValue(RingSeriesBase.OthersCategoryFillProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.OthersCategoryFillProperty, value);
				}
			}

					#endregion OthersCategoryFill

					#region OthersCategoryOpacity

			/// <summary>
			/// Gets or sets the opacity of the 'Others' category.
			/// </summary>
			public double OthersCategoryOpacity
			{
				get
				{
					return (double)this.GetValue(RingSeriesBase.OthersCategoryOpacityProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.OthersCategoryOpacityProperty, value);
				}
			}

					#endregion OthersCategoryOpacity

					#region OthersCategoryStroke

			/// <summary>
			/// Gets or sets the brush used for the stroke of the 'Others' category.
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// You can use this to change the stroke of the ‘Others’ slice.
			/// </para>
			/// </remarks>
			public Brush OthersCategoryStroke
			{
				get
				{
					return (Brush)this.GetValue(RingSeriesBase.OthersCategoryStrokeProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.OthersCategoryStrokeProperty, value);
				}
			}

					#endregion OthersCategoryStroke

					#region OthersCategoryStrokeThickness

			/// <summary>
			/// Gets or sets the stroke thickness of the 'Others' category.
			/// </summary>
			public double OthersCategoryStrokeThickness
			{
				get
				{
					return (double)this.GetValue(RingSeriesBase.OthersCategoryStrokeThicknessProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.OthersCategoryStrokeThicknessProperty, value);
				}
			}

					#endregion OthersCategoryStrokeThickness
		
					#region OthersCategoryText

			/// <summary>
			/// Gets or sets the text used in the 'Others' category.
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// You can use this property to display the ‘Others’ text in the chart.
			/// </para>
			/// </remarks>
			public string OthersCategoryText
			{
				get
				{
					return (string)this.GetValue(RingSeriesBase.OthersCategoryTextProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.OthersCategoryTextProperty, value);
				}
			}

					#endregion OthersCategoryText

					#region OthersCategoryThreshold

			/// <summary>
			/// Gets or sets the threshold used for the 'Others' category.
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// You can use this to determine at what point a certain slice will be collapsed in an ‘Others’ slice.
			/// </para>
			/// </remarks>
			/// <seealso cref="RingSeriesBase.OthersCategoryType"/>
			public double OthersCategoryThreshold
			{
				get
				{
					return (double)this.GetValue(RingSeriesBase.OthersCategoryThresholdProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.OthersCategoryThresholdProperty, value);
				}
			}

					#endregion OthersCategoryThreshold

					#region OthersCategoryType

			/// <summary>
			/// Gets or sets the type of the threshold value when the 'Others' category is being calculated.
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// You can use this to change what type of metric determines the ‘Others’ category.
			/// </para>
			/// </remarks>
			/// <seealso cref="RingSeriesBase.OthersCategoryThreshold"/>
			public OthersCategoryType OthersCategoryType
			{
				get
				{
					return (OthersCategoryType)this.GetValue(RingSeriesBase.OthersCategoryTypeProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.OthersCategoryTypeProperty, value);
				}
			}

					#endregion OthersCategoryType

					#region Outlines

			/// <summary>
			/// Gets or sets a collection of brushes used for the outline highlight of the slices.
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// This property determines what outlines are used when the mouse is over the individual items in the series.
			/// You can assign a different outline color to each item by adding more brushes to the collection.
			/// </para>
			/// <para class="body">
			/// <b>Note:</b> The outlines are used in a specified order. If the amount of items is bigger than the amount of outlines the first outline is reused until all the items have outlines assigned.
			/// </para>
			/// </remarks>
			public BrushCollection Outlines
			{
				get
				{
					return (BrushCollection)this.GetValue(RingSeriesBase.OutlinesProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.OutlinesProperty, value);
				}
			}

					#endregion Outlines

					#region RadiusFactor

			/// <summary>
			/// Gets or sets the size of the pie series in relation to the surface in which they are displayed.
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// The value should be in values between 0 and 1. Decimal values can be used for more precision. 
			/// </para>
			/// </remarks>
			///<seealso cref="RingSeriesBase.StartAngle"/>
			///<seealso cref="RingSeriesBase.LabelsPosition"/>
			public double RadiusFactor
			{
				get
				{
					return (double)this.GetValue(RingSeriesBase.RadiusFactorProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.RadiusFactorProperty, value);
				}
			}

					#endregion RadiusFactor

					#region SelectedSliceFill

			/// <summary>
			/// Gets or sets the brush used for the fill of the selected pie slice.
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// Use this to highlight selected slices with a different color.
			/// </para>
			/// </remarks>
			public Brush SelectedSliceFill
			{
				get
				{
					return (Brush)this.GetValue(RingSeriesBase.SelectedSliceFillProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.SelectedSliceFillProperty, value);
				}
			}

					#endregion SelectedSliceFill

					#region SelectedSliceOpacity

			/// <summary>
			/// Gets or sets the opacity of the selected slices.
			/// </summary>
			public double SelectedSliceOpacity
			{
				get
				{
					return (double)this.GetValue(RingSeriesBase.SelectedSliceOpacityProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.SelectedSliceOpacityProperty, value);
				}
			}

					#endregion SelectedSliceOpacity

					#region SelectedSliceStroke

			/// <summary>
			/// Gets or sets the brush used for the stroke of the selected pie slice.
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// Use this to highlight selected slices' strokes with a different color.
			/// </para>
			/// </remarks>
			public Brush SelectedSliceStroke
			{
				get
				{
					return (Brush)this.GetValue(RingSeriesBase.SelectedSliceStrokeProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.SelectedSliceStrokeProperty, value);
				}
			}

					#endregion SelectedSliceStroke

					#region SelectedSliceStrokeThickness

			/// <summary>
			/// Gets or sets the stroke thickness of the selected slices.
			/// </summary>
			public double SelectedSliceStrokeThickness
			{
				get
				{
					return (double)this.GetValue(RingSeriesBase.SelectedSliceStrokeThicknessProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.SelectedSliceStrokeThicknessProperty, value);
				}
			}

					#endregion SelectedSliceStrokeThickness

					#region StartAngle

			/// <summary>
			/// Gets or sets the starting angle of the pie series, measuring clockwise from the top.
			/// </summary>
			///<seealso cref="RingSeriesBase.RadiusFactor"/>
			///<seealso cref="RingSeriesBase.OthersCategoryThreshold"/>
			public double StartAngle
			{
				get
				{
					return (double)this.GetValue(RingSeriesBase.StartAngleProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.StartAngleProperty, value);
				}
			}

					#endregion StartAngle

					#region ValueMemberPath

			/// <summary>
			/// Gets or sets the name of the property that determines the value of the items.
			/// </summary>
			/// <remarks>
			/// <para class="body">
			/// If you don't specify this value the pie chart doesnt have values.
			/// </para>
			/// </remarks>
			public string ValueMemberPath
			{
				get
				{
					return (string)this.GetValue(RingSeriesBase.ValueMemberPathProperty);
				}
				set
				{
					this.SetValue(RingSeriesBase.ValueMemberPathProperty, value);
				}
			}

					#endregion ValueMemberPath

		#endregion //Public Properties
		#region Internal Properties
		
        /// <summary>
        /// Built once per instance at construction. Both default collection creators read from it,
        /// so the default Brushes and Outlines always share one source.
        /// </summary>
        private Infragistics.Controls.Charts.Implementation.PieChartStyleInfo _styleInfo = Infragistics.Controls.Charts.Implementation.PieChartViewManager.GetDefaultBrushes(true);
        
            #region PreviousLegend

			/// <summary>
			/// Gets or sets the<see cref="ItemLegend"/> attched to the series when it is attached to another chart.
			/// </summary>
            internal System.WeakReference<ItemLegend> PreviousLegend { get; set; }

			#endregion
		#endregion //Internal Properties
		#endregion //Properties

		#region Methods
		#region Public Methods

		#endregion //Public Methods
		
		#region Internal Methods
		
        internal Infragistics.XamarinForms.BrushCollection CreateDefaultBrushes()
        {
            // The cast throws InvalidCastException if the factory returns any other type; a null
            // result passes through as null.
            return (Infragistics.XamarinForms.BrushCollection)Infragistics.Portable.Runtime.ExternalObjectFactory.XfFromInternal(this._styleInfo.Brushes);
        }

        internal Infragistics.XamarinForms.BrushCollection CreateDefaultOutlines()
        {
            // Same conversion and cast rule as CreateDefaultBrushes, applied to the outline
            // brushes.
            return (Infragistics.XamarinForms.BrushCollection)Infragistics.Portable.Runtime.ExternalObjectFactory.XfFromInternal(this._styleInfo.Outlines);
        }
		#endregion //Internal Methods

		#region Private Methods

		#region XF Object creation
		/// <summary>
		/// Runs only while ConcreteObject is null. This method never assigns ConcreteObject itself,
		/// so the guard prevents repeat creation only after other code has set it.
		/// </summary>
		private void CreateXfMediator()
		{
			if (this.ConcreteObject == null)
			{

				object concreteObject = null;
				if (concreteObject == null)
				{
					// The native object is produced from this wrapper, with null as the second
					// argument.
					concreteObject = ExternalObjectFactory.NativeFromXf(this, null);
				}

				// SetSource(this) ties the new mediator back to this particular wrapper instance.
				ExternalObjectFactory.CreateXfMediator(concreteObject).SetSource(this);
			}
		}
		#endregion //XF Object creation
        /// <summary>
        /// Swaps the implementation that this wrapper forwards events from. Only events that have
        /// subscribers here are moved across. This matches the add and remove accessors, which hook
        /// the implementation only while at least one subscriber exists. If the same object is
        /// passed as both old and new, it is detached and then reattached, so each event keeps
        /// exactly one forwarding subscription.
        /// </summary>
        internal virtual void InitializeImplementation(IRingSeriesBaseImplementation newImpl)
        {
            // This reads the property rather than the field. When no implementation has been
            // stored yet, the read can run CreateXfMediator first, and oldImpl may still come back
            // null.
            IRingSeriesBaseImplementation oldImpl = this.Implementation;
            if (oldImpl != null)
            {
                    
                    
                    // UnsubscribeImpl FormatLabel
                    if (this._formatLabel != null)
                    {
					    // Old subscriptions are removed before any new ones are added, so events
					    // raised by the replaced implementation stop reaching this wrapper.
					    oldImpl.FormatLabel -= this.OnFormatLabel;
                    }
                    
                    // UnsubscribeImpl FormatLegendLabel
                    if (this._formatLegendLabel != null)
                    {
					    oldImpl.FormatLegendLabel -= this.OnFormatLegendLabel;
                    }
                    
                    // UnsubscribeImpl PropertyUpdated
                    if (this._propertyUpdated != null)
                    {
					    oldImpl.PropertyUpdated -= this.OnPropertyUpdated;
                    }

            }
            if (newImpl != null)
            {
                    
                    
                    // SubscribeImpl FormatLabel
                    if (this._formatLabel != null)
                    {
					    // A forwarding handler is attached only when a local subscriber exists.
					    // This mirrors the add accessors, so the implementation never carries a
					    // handler that nobody here listens to.
					    newImpl.FormatLabel += this.OnFormatLabel;
                    }
                    
                    // SubscribeImpl FormatLegendLabel
                    if (this._formatLegendLabel != null)
                    {
					    newImpl.FormatLegendLabel += this.OnFormatLegendLabel;
                    }
                    
                    // SubscribeImpl PropertyUpdated
                    if (this._propertyUpdated != null)
                    {
					    newImpl.PropertyUpdated += this.OnPropertyUpdated;
                    }
            }
            // The new instance is stored last, so every read of Implementation during the swap
            // still returns the old one. If this assignment moved above the read of oldImpl,
            // oldImpl would equal newImpl and the previous implementation would keep its
            // forwarding handlers.
            this._implementation = newImpl;
        }

		#region IXFWidgetExternalObject Members

		object IXFWidgetExternalObject.XFInternalObject
		{
			get
			{
				// The mediator is created on demand so that the unwrap below has an object to work
				// on.
				if (this.ConcreteObject == null)
				{
					CreateXfMediator();
				}
				// Returns the internal widget unwrapped from the concrete object, not the concrete
				// object itself.
				return WidgetUtilities.FromExternalObject(this.ConcreteObject);
			}
		}
		
		public void ProvideContainer(object container)
		{
			// With no implementation, the container is dropped without error.
			if (this.Implementation != null)
			{
				this.Implementation.ProvideContainer(container);
			}
		}

		#endregion //IXFWidgetExternalObject Members

		#endregion //Private Methods

		#region Event Handling
        #region FormatLabel

        PieChartFormatLabelEventHandler _formatLabel;
        /// <summary>
        /// The field is copied into a local so that a remove on another thread, between the null
        /// check and the call, cannot null the delegate being invoked. The args pass through
        /// unchanged, but the sender becomes this series instead of the implementation.
        /// </summary>
        private void OnFormatLabel(object sender, PieChartFormatLabelEventArgs args)
        {
            PieChartFormatLabelEventHandler handler = this._formatLabel;
            if (handler != null)
            {
                handler(this, args);
            }
        }

	/// <summary>
	/// Event fired when label should be formated
	/// </summary>
        public event PieChartFormatLabelEventHandler FormatLabel 
        {
            // The implementation is hooked only when the subscriber list goes from empty to
            // non-empty. OnFormatLabel is therefore attached once, however many handlers
            // subscribe. If Implementation is null at that moment, InitializeImplementation
            // attaches the handler later, because _formatLabel is then non-null.
            add
            {
                PieChartFormatLabelEventHandler oldHandler = this._formatLabel;
                this._formatLabel += value;
                // Reading Implementation here can itself create the mediator, so the first
                // subscription may be what builds the platform object.
                if (this._formatLabel != null && oldHandler == null && this.Implementation != null)
                {
                    this.Implementation.FormatLabel += this.OnFormatLabel;
                }
            }
            // The implementation is unhooked only when the last subscriber leaves. Removing a
            // handler that was never added leaves the list as it was, so the transition test fails
            // and nothing is detached. Delegate removal takes out one occurrence, so a handler
            // added twice must be removed twice before the forwarding handler is released.
            remove
            {
                PieChartFormatLabelEventHandler oldHandler = this._formatLabel;
                this._formatLabel -= value;
                if (this._formatLabel == null && oldHandler != null && this.Implementation != null)
                {
                    this.Implementation.FormatLabel -= this.OnFormatLabel;
                }
            }
        }
        #endregion //FormatLabel
        #region FormatLegendLabel

        PieChartFormatLabelEventHandler _formatLegendLabel;
        /// <summary>
        /// Same copy-then-invoke forwarding as OnFormatLabel; subscribers see this series as the
        /// sender.
        /// </summary>
        private void OnFormatLegendLabel(object sender, PieChartFormatLabelEventArgs args)
        {
            PieChartFormatLabelEventHandler handler = this._formatLegendLabel;
            if (handler != null)
            {
                handler(this, args);
            }
        }

	/// <summary>
	/// Event fired when legend label should be formated
	/// </summary>
        public event PieChartFormatLabelEventHandler FormatLegendLabel 
        {
            // Same transition rule as FormatLabel: the implementation is hooked on the first
            // subscriber, or later by InitializeImplementation if no implementation exists yet.
            add
            {
                PieChartFormatLabelEventHandler oldHandler = this._formatLegendLabel;
                this._formatLegendLabel += value;
                if (this._formatLegendLabel != null && oldHandler == null && this.Implementation != null)
                {
                    this.Implementation.FormatLegendLabel += this.OnFormatLegendLabel;
                }
            }
            // Unhooked from the implementation only when the last legend-label subscriber is
            // removed.
            remove
            {
                PieChartFormatLabelEventHandler oldHandler = this._formatLegendLabel;
                this._formatLegendLabel -= value;
                if (this._formatLegendLabel == null && oldHandler != null && this.Implementation != null)
                {
                    this.Implementation.FormatLegendLabel -= this.OnFormatLegendLabel;
                }
            }
        }
        #endregion //FormatLegendLabel
        #region PropertyUpdated

        Infragistics.XamarinForms.Controls.PropertyUpdatedEventHandler _propertyUpdated;
        /// <summary>
        /// Same copy-then-invoke forwarding as OnFormatLabel, with this series as the sender.
        /// </summary>
        private void OnPropertyUpdated(object sender, Infragistics.XamarinForms.Controls.PropertyUpdatedEventArgs e)
        {
            Infragistics.XamarinForms.Controls.PropertyUpdatedEventHandler handler = this._propertyUpdated;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Same subscriber-count rule as the two label events. The implementation carries the
        /// forwarding handler only while this event has at least one subscriber.
        /// </summary>
        public event Infragistics.XamarinForms.Controls.PropertyUpdatedEventHandler PropertyUpdated 
        {
            add
            {
                // The old list is captured before adding, so the empty-to-non-empty transition can
                // be detected.
                Infragistics.XamarinForms.Controls.PropertyUpdatedEventHandler oldHandler = this._propertyUpdated;
                this._propertyUpdated += value;
                if (this._propertyUpdated != null && oldHandler == null && this.Implementation != null)
                {
                    this.Implementation.PropertyUpdated += this.OnPropertyUpdated;
                }
            }
            remove
            {
                // The old list is captured before removing, so the non-empty-to-empty transition
                // can be detected.
                Infragistics.XamarinForms.Controls.PropertyUpdatedEventHandler oldHandler = this._propertyUpdated;
                this._propertyUpdated -= value;
                if (this._propertyUpdated == null && oldHandler != null && this.Implementation != null)
                {
                    this.Implementation.PropertyUpdated -= this.OnPropertyUpdated;
                }
            }
        }
        #endregion //PropertyUpdated
		
		#endregion //Event Handling
		#endregion //Methods
	}
}
