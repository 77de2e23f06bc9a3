using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;

using Infragistics.Portable;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Components;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Components.UI;
using Visibility = Infragistics.Portable.Components.UI.Visibility;
using Point = Infragistics.Portable.Point;
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Core;
using Infragistics.Core.Charts;
using Infragistics.Controls.Charts;
using Infragistics.Core.FastData;
using Infragistics.Core.Controls;
using Infragistics.Core.Controls.Charts;

namespace Infragistics.Controls.Charts.Implementation
{
	/// <summary>
	/// Base for the rings of a doughnut chart. Settings are dependency properties or plain
	/// properties whose changes all go through RaisePropertyChanged and then into
	/// PropertyUpdatedOverride. Derived classes supply ring analysis, data and brush preparation,
	/// and rendering.
	/// </summary>
	[WidgetAttribute()]
	[TSEmitModuleDefinitions]
	[WfWidgetDescription(true)]
	[WidgetModuleParent("PieChart")]
	[WidgetDependencyProperty]
	[XamWrapper]
    internal abstract class RingSeriesBase : Infragistics.Portable.Components.UI.Control, INotifyPropertyChanged, IWidgetInternalObject, IXFWidgetInternalObject, ILegendSeries, ILegendTemplateProvider
	{
		/// <summary>
		/// Held weakly so this object does not keep the wrapper alive. Once the wrapper is
		/// collected, the getter returns null and the interface property falls back to the factory.
		/// </summary>
		private WeakReference _xfExternalObject;
		internal object ExternalObject = null;
		internal object XfExternalObject
		{
			get
			{
				return (null == this._xfExternalObject) ? null : this._xfExternalObject.Target;
			}
			set
			{
				this._xfExternalObject = (null == value) ? null : new System.WeakReference(value);
			}
		}

        #region IXFWidgetInternalObject Members

		object IXFWidgetInternalObject.XFExternalObject
		{
			get
			{
				// Falls back to ExternalObjectFactory when no wrapper was assigned or the assigned
				// one has been collected.
				return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
			}
		}
		#endregion // #region IXFWidgetInternalObject Members

		#region IWidgetInternalObject Members

		object IWidgetInternalObject.ExternalObject
		{
			get
			{
				// Unlike the XF wrapper, ExternalObject is held by a strong reference.
				return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this);
			}
		}
		#endregion // #region IWidgetInternalObject Members

		private readonly PropertyUpdatedEventHandler _propertyUpdatedOverride;

		internal const string ItemsSourcePropertyName = "ItemsSource";
		internal const string ValueMemberPathPropertyName = "ValueMemberPath";
		internal const string LabelMemberPathPropertyName = "LabelMemberPath";
		internal const string LegendLabelMemberPathPropertyName = "LegendLabelMemberPath";
		internal const string LabelsPositionPropertyName = "LabelsPosition";
		internal const string LeaderLineVisibilityPropertyName = "LeaderLineVisibility";
		internal const string LeaderLineStylePropertyName = "LeaderLineStyle";
		internal const string LeaderLineTypePropertyName = "LeaderLineType";
		internal const string LeaderLineMarginPropertyName = "LeaderLineMargin";
		internal const string ToolTipPropertyName = "ToolTip";
		internal const string OthersCategoryThresholdPropertyName = "OthersCategoryThreshold";
		internal const string OthersCategoryTypePropertyName = "OthersCategoryType";
		internal const string OthersCategoryTextPropertyName = "OthersCategoryText";
		internal const string LegendPropertyName = "Legend";
		internal const string CreateLegendItemContentPropertyName = "CreateLegendItemContent";
		internal const string FormatLabelPropertyName = "FormatLabel";
		internal const string FormatLegendLabelPropertyName = "FormatLegendLabel";
		internal const string LabelExtentPropertyName = "LabelExtent";
		internal const string StartAnglePropertyName = "StartAngle";
		internal const string OthersCategoryStylePropertyName = "OthersCategoryStyle";
		internal const string SelectedStylePropertyName = "SelectedStyle";
		internal const string SelectedStyleResolvedPropertyName = "SelectedStyleResolved";
		internal const string ToolTipStylePropertyName = "ToolTipStyle";
		internal const string BrushesPropertyName = "Brushes";
		internal const string OutlinesPropertyName = "Outlines";
		internal const string FontBrushPropertyName = "FontBrush";
		internal const string LabelOuterColorPropertyName = "LabelOuterColor";
		internal const string LabelInnerColorPropertyName = "LabelInnerColor";
		internal const string TextStylePropertyName = "TextStyle";
		internal const string LegendItemTemplatePropertyName = "LegendItemTemplate";
		internal const string LegendItemBadgeTemplatePropertyName = "LegendItemBadgeTemplate";
		private const string LabelTemplatePropertyName = "LabelTemplate";
		internal const string IsSurfaceInteractionDisabledPropertyName = "IsSurfaceInteractionDisabled";
		internal const string RadiusFactorPropertyName = "RadiusFactor";
        internal const string FastItemsSourcePropertyName = "FastItemsSource";

		protected internal abstract RingCollection AnalyzeRings();

		/// <summary>
		/// Called whenever ItemsSource, FastItemsSource or ValueMemberPath changes, and on every
		/// data event from the attached source. It may be called with no source attached.
		/// </summary>
		protected internal abstract void PrepareData();

		protected internal abstract void PrepareBrushes();

        public RingSeriesBase() 
		{
			this.Location = new Point(0,0);

			// Every PropertyUpdated raised by this instance, whether from a dependency property
			// callback or a plain setter, is funneled into PropertyUpdatedOverride. Derived
			// classes react by overriding that method rather than by subscribing.
			this._propertyUpdatedOverride = delegate(object o, PropertyUpdatedEventArgs e)
			{			
				this.PropertyUpdatedOverride(o, e.PropertyName, e.OldValue, e.NewValue);
			};
			this.PropertyUpdated += this._propertyUpdatedOverride;


			// CreateView and OnViewCreated are virtual and called from the constructor. Derived
			// overrides therefore run before the derived constructor body and must not depend on
			// anything it sets. The view is initialized only after OnViewCreated has had its
			// chance to configure it.
			this.View = this.CreateView();
			this.OnViewCreated(this.View);
			this.View.OnInit();

			// This field must be assigned before any FastItemsSource is attached, because
			// PropertyUpdatedOverride subscribes whatever the field holds at that moment. Every
			// data event, whatever its action, ends in DataUpdatedOverride.
			this.FastItemsSource_Event = delegate(object o, FastItemsSourceEventArgs e)
			{
				this.DataUpdatedOverride(e.Action, e.Position, e.Count, e.PropertyName);
			};
		}
		/// <summary>
		/// Empty hook for derived classes.
		/// </summary>
		internal virtual void OnEventChanged(string eventName)
		{
		}

		#region Chart

		/// <summary>
		/// Read by SelectedStyleResolved and IsSurfaceInteractionDisabledResolved, and returned as
		/// the legend container.
		/// </summary>
		[Weak]
		[WFSuppressWidgetMember()]
		[TSSuppressWidgetMember()]
		public XamDoughnutChart Chart { get; internal set; }

		#endregion Chart

		#region ItemsSource

		/// <summary>
		/// PropertyUpdatedOverride turns a change here into a new FastItemsSource; the enumerable
		/// itself is never subscribed to directly.
		/// </summary>
		public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(ItemsSourcePropertyName,
			typeof(System.Collections.IEnumerable),
			typeof(RingSeriesBase), new PropertyMetadata(null,
				new PropertyChangedCallback((o, e) =>
				{
					(o as RingSeriesBase).RaisePropertyChanged(ItemsSourcePropertyName, e.OldValue, e.NewValue);
				})));

		/// <summary>
		/// Enables you to specify an object that is to be used as the source of data for a RingSeries control type elements that display data. 
		/// </summary>
		/// <remarks>
		/// The ItemsSource property represents the source collection that is used in the the RingSeries elements. The value must be a 
		/// valid object that implements IEnumerable. If a value is not specified, or if the IEnumerable specified does not support 
		/// notification, all changes in the IEnumerable must be indicated by manually resetting the ItemsSource property; Otherwise 
		/// data binding cannot take effect and filters won't work.
		/// </remarks>
		[DontObfuscate]
		[WFSuppressWidgetMember()]
		[TSSuppressWidgetMember()]
		[JsonAPITreatAsRef]
        [TSWidgetMemberName("dataSource")]
        public IEnumerable ItemsSource
		{
			get
			{
				return (System.Collections.IEnumerable)this.GetValue(ItemsSourceProperty);
			}
			set
			{
				this.SetValue(ItemsSourceProperty, value);
			}
		}

		#endregion ItemsSource

		#region ValueMemberPath

		public static readonly DependencyProperty ValueMemberPathProperty = DependencyProperty.Register(ValueMemberPathPropertyName,
			typeof(string),
			typeof(RingSeriesBase), new PropertyMetadata(null,
				new PropertyChangedCallback((o, e) =>
				{
					(o as RingSeriesBase).RaisePropertyChanged(ValueMemberPathPropertyName, e.OldValue, e.NewValue);
				})));

		/// <summary>
		/// Data on a RingSeries control in the XamDoughnutChart is binded to the field or property specified in the
		/// ValueMemberPath property. The ValueMemberPath specifies a property path from the RingSeries.ItemsSource object that is used to bind 
		/// this member to a <see cref="XamDoughnutChart"/>. 
		/// </summary>
		/// <remarks>The value for the ValueMemberPath sets the property that the 
		/// XamDoughnutChart will use to bind the RingSeries to the XamDoughnutChart. If the ValueMemberPath is not specified, the Index of 
		/// the Item is used to render the values into the Series.
		/// </remarks>
		[WidgetDefaultString("null")]
        public string ValueMemberPath
		{
			get
			{
				return (string)this.GetValue(ValueMemberPathProperty);
			}
			set
			{
				this.SetValue(ValueMemberPathProperty, value);
			}
		}

		#endregion ValueMemberPath

		#region LabelMemberPath

		public static readonly DependencyProperty LabelMemberPathProperty = DependencyProperty.Register(LabelMemberPathPropertyName,
			typeof(string),
			typeof(RingSeriesBase), new PropertyMetadata(
			new PropertyChangedCallback((o, e) =>
			{
				(o as RingSeriesBase).RaisePropertyChanged(LabelMemberPathPropertyName, e.OldValue, e.NewValue);
			})));

		/// <summary>
		/// Data on a RingSeries control in the XamDoughnutChart is binded to the field or property specified in the
		/// LabelMemberPath property. The LabelMemberPath specifies a property path from the RingSeries.ItemsSource object that is used to bind 
		/// this member to a <see cref="XamDoughnutChart"/>. 
		/// </summary>
		/// <remarks>The value for the LabelMemberPath sets the property that the 
		/// XamDoughnutChart will use to bind the RingSeries to the XamDoughnutChart. If the LabelMemberPath is not specified, the Index of 
		/// the Item is used as a label for each ring.
		/// </remarks>
		[WidgetDefaultString("null")]
        public string LabelMemberPath
		{
			get
			{
				return (string)this.GetValue(LabelMemberPathProperty);
			}
			set
			{
				this.SetValue(LabelMemberPathProperty, value);
			}
		}

		#endregion LabelMemberPath

		#region LegendLabelMemberPath

		public static readonly DependencyProperty LegendLabelMemberPathProperty = DependencyProperty.Register(LegendLabelMemberPathPropertyName,
			typeof(string),
			typeof(RingSeriesBase), new PropertyMetadata(
			new PropertyChangedCallback((o, e) =>
			{
				(o as RingSeriesBase).RaisePropertyChanged(LegendLabelMemberPathPropertyName, e.OldValue, e.NewValue);
			})));

		/// <summary>
		/// Data on a RingSeries control in the XamDoughnutChart is bound to the field or property specified in the
		/// LegendLabelMemberPath property. The LegendLabelMemberPath specifies a property path from the RingSeries.ItemsSource object that is used to bind 
		/// this member to a <see cref="XamDoughnutChart"/>. 
		/// </summary>
		/// <remarks>The value for the LegendLabelMemberPath sets the property that the 
		/// XamDoughnutChart will use to bind the RingSeries to the XamDoughnutChart. If the LegendLabelMemberPath is not specified, 
		/// the legend label will be the value of the LabelMemberPath. If the LabelMemberPath is null, the 
		/// Index of the Item is used as the legend label.
		/// </remarks>
		[WidgetDefaultString("null")]
        public string LegendLabelMemberPath
		{
			get
			{
				return (string)this.GetValue(LegendLabelMemberPathProperty);
			}
			set
			{
				this.SetValue(LegendLabelMemberPathProperty, value);
			}
		}

		#endregion LegendLabelMemberPath

		#region PropertyChanged

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public event PropertyUpdatedEventHandler PropertyUpdated;

		/// <summary>
		/// PropertyChanged receives only the name. PropertyUpdated carries the old and new values
		/// and is the one routed into PropertyUpdatedOverride. The plain setters call this on every
		/// assignment, even when the value is unchanged.
		/// </summary>
		protected void RaisePropertyChanged(string propertyName, object oldValue, object newValue)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}

			if (this.PropertyUpdated != null)
			{
                this.PropertyUpdated(this, new PropertyUpdatedEventArgs(propertyName, oldValue, newValue));
            }
		}

		#endregion PropertyUpdated

		#region LabelsPosition

		public static readonly DependencyProperty LabelsPositionProperty =
			DependencyProperty.Register(LabelsPositionPropertyName,
				typeof(LabelsPosition),
				typeof(RingSeriesBase),
				new PropertyMetadata(LabelsPosition.Center,
				new PropertyChangedCallback((o, e) =>
				{
					(o as RingSeriesBase).RaisePropertyChanged(LabelsPositionPropertyName, e.OldValue, e.NewValue);
				})));

		/// <summary>
		/// Gets/sets the position of the data value labels on the XamDoughnutChart RingSeries.
		/// </summary>
		/// <remarks>
		/// The LabelsPosition property indicates the position of the data value labels for the RingSeries elements in the 
		/// XamDoughnutChart. The LabelsPosition value can be one of the following: Outside, OutsideEnd, InsideEnd or Center.
		/// </remarks>
		[WidgetDefaultString("center")]
		public LabelsPosition LabelsPosition
		{
			get
			{
				return (LabelsPosition)this.GetValue(LabelsPositionProperty);
			}
			set
			{
				this.SetValue(LabelsPositionProperty, value);
			}
		}

		#endregion LabelsPosition

		#region LeaderLineVisibility

		public static readonly DependencyProperty LeaderLineVisibilityProperty = DependencyProperty.Register(LeaderLineVisibilityPropertyName,
			typeof(Visibility),
			typeof(RingSeriesBase),
			new PropertyMetadata(Visibility.Visible,
			new PropertyChangedCallback((o, e) =>
			{
				(o as RingSeriesBase).RaisePropertyChanged(LeaderLineVisibilityPropertyName, e.OldValue, e.NewValue);
			})));

		/// <summary>
		/// Gets/sets the visibility for the leader lines that appear when data value labels are placed outside the chart.
		/// </summary>
		/// <remarks>
		/// The values for the LeaderLineVisibility are one of the standard visibility options; Visible and Hidden. 
		/// </remarks>
		[WidgetDefaultString("visible")]
		public Visibility LeaderLineVisibility
		{
			get
			{
				return (Visibility)this.GetValue(LeaderLineVisibilityProperty);
			}
			set
			{
				this.SetValue(LeaderLineVisibilityProperty, value);
			}
		}

		#endregion LeaderLineVisibility

		#region LeaderLineStyle

		/// <summary>
		/// Reading this property writes a new empty Style into LeaderLineStyle when none is set,
		/// and that raises the normal change notification. After the first read, LeaderLineStyle
		/// stays non-null unless it is cleared again.
		/// </summary>
		internal Style LazyLeaderLineStyle
		{
			get
			{
				if (this.LeaderLineStyle == null)
				{
					Style newStyle = new Style();
					LeaderLineStyle = newStyle;
				}

				return this.LeaderLineStyle;
			}
		}

		public static readonly DependencyProperty LeaderLineStyleProperty = DependencyProperty.Register(LeaderLineStylePropertyName,
			typeof(Style),
			typeof(RingSeriesBase), new PropertyMetadata(null,
				new PropertyChangedCallback((o, e) =>
				{
					(o as RingSeriesBase).RaisePropertyChanged(LeaderLineStylePropertyName, e.OldValue, e.NewValue);
				})));

		/// <summary>
		/// Gets/sets the Style that appears for the leader lines that appear when data value labels are placed outside the chart.
		/// </summary>
		/// <remarks>
		/// <p class="body">The LeaderLineStyle set up a set of styling for the LeaderLine, which is a Path.</p>
		/// <p class="body">The values of the leader lines Style correspond to the following Path properties;</p>
		/// <ul>
		/// <li><b>StrokeThickness:</b> Sets Path.StrokeThickness value</li>
		/// <li><b>Stroke</b> Sets the Path.Stroke value</li>
		/// <li><b>Opacity</b> Sets the Path.Opacity variable value</li>
		/// </ul>
		/// </remarks>
		[WidgetPropertyToFlatten("LeaderLine", (string[])null)]
		public Style LeaderLineStyle
		{
			get
			{
				return (Style)this.GetValue(LeaderLineStyleProperty);
			}
			set
			{
				this.SetValue(LeaderLineStyleProperty, value);
			}
		}

		#endregion LeaderLineStyle

		#region LeaderLineType

		public static readonly DependencyProperty LeaderLineTypeProperty = DependencyProperty.Register(LeaderLineTypePropertyName,
			typeof(LeaderLineType),
			typeof(RingSeriesBase),
			new PropertyMetadata(LeaderLineType.Straight,
			new PropertyChangedCallback((o, e) =>
			{
				(o as RingSeriesBase).RaisePropertyChanged(LeaderLineTypePropertyName, e.OldValue, e.NewValue);
			})));

		/// <summary>
		/// Gets/sets the LeaderLineType on the LabelsPosition.LeaderLineOutside/LabelsPosition.LeaderLineOutsideEnd settings. 
		/// </summary>
		/// <remarks>This property is for RingSeries; the names of the lines
		/// are not the same as the PieChart, where they are
		/// more accurately described. Use the following values to set the property on the RingSeries: 
		/// <br></br>
		/// <br></br><b>Straight:</b> draw a straight line from the point to the inner end of the slice, bend under label and back to outside of the slice. Points to the middle of the slice with PieChart LabelsPosition.Outside.
		/// <br></br>
		/// <br></br><b>Curved:</b> bends slightly but still near ends of the slice. Points to the middle of the slice with PieChart LabelsPosition.Outside.
		/// <br></br>
		/// </remarks>
		[WidgetDefaultString("straight")]
		public LeaderLineType LeaderLineType
		{
			get
			{
				return (LeaderLineType)this.GetValue(LeaderLineTypeProperty);
			}
			set
			{
				this.SetValue(LeaderLineTypeProperty, value);
			}
        }

        #endregion LeaderLineType

        #region LeaderLineMargin

        /// <summary>
        /// The default of 6 is passed through DeviceUtils.ToPixelUnits once at registration, so the
        /// stored default is already in pixel units.
        /// </summary>
        public static readonly DependencyProperty LeaderLineMarginProperty = DependencyProperty.Register(LeaderLineMarginPropertyName,
                typeof(double),
                typeof(RingSeriesBase),
                new PropertyMetadata(DeviceUtils.ToPixelUnits(6),
                    new PropertyChangedCallback((o, e) =>
                    {
                        (o as RingSeriesBase).RaisePropertyChanged(LeaderLineMarginPropertyName, e.OldValue, e.NewValue);
                    })));

        /// <summary>
        /// Gets/sets the margin between the leader lines start points and labels.
        /// </summary>
        [WidgetDefaultNumber(6)]
        [TreatAsDP()]
        public double LeaderLineMargin
        {
            get
            {
                return (double)this.GetValue(LeaderLineMarginProperty);
            }
            set
            {
                this.SetValue(LeaderLineMarginProperty, value);
            }
        }

        #endregion // LeaderLineMargin

        #region ToolTip

        public static readonly DependencyProperty ToolTipProperty = DependencyProperty.Register(ToolTipPropertyName,
			typeof(object),
			typeof(RingSeriesBase),
			new PropertyMetadata(null,
			new PropertyChangedCallback((sender, e) =>
			{
				(sender as RingSeriesBase).RaisePropertyChanged(ToolTipPropertyName, e.OldValue, e.NewValue);
			})));

		/// <summary>
		/// Gets or sets the content for the tool tips displayed by this series.
		/// </summary>
		[DontObfuscate]
        [SuppressWidgetMember]
		public object ToolTip
		{
			get
			{
				return (object)this.GetValue(ToolTipProperty);
			}
			set
			{
				this.SetValue(ToolTipProperty, value);
			}
		}

		#endregion ToolTip

		#region OthersCategoryThreshold

		/// <summary>
		/// The default of 3 is read together with the default Percent type of OthersCategoryType.
		/// </summary>
		public static readonly DependencyProperty OthersCategoryThresholdProperty = DependencyProperty.Register(OthersCategoryThresholdPropertyName,
			typeof(double),
			typeof(RingSeriesBase),
			new PropertyMetadata((double)3,
			new PropertyChangedCallback((o, e) =>
			{
				(o as RingSeriesBase).RaisePropertyChanged(OthersCategoryThresholdPropertyName, e.OldValue, e.NewValue);
			})));

		/// <summary>
		/// Gets or sets a double value that represents percent or value at which slices combine for "others." 
		/// </summary>
		/// <remarks>
		/// If the setting for the <see cref="OthersCategoryType">OthersCategoryType</see> 
		/// property is percent, then a value of 3 on the OthersCategoryTheshold property 
		/// means that any slices within the Rings that are equal to or less than 3 percent
		/// will automatically fall into a slice labeled application 
		/// default of "Others" for the PieChart. Set the <see cref="OthersCategoryText" />
		/// property to a string for other than English. If the <see cref="OthersCategoryType">OthersCategoryType</see> 
		/// property is Value, then a value of 3 on the OthersCategoryTheshold property 
		/// means that any slices within the Rings that are equal to or less than 3 
		/// will automatically fall into a slice labeled application default of "Others."
		/// </remarks>
		[WidgetDefaultNumber(3)]
		[WFSuppressWidgetMember()]
		public double OthersCategoryThreshold
		{
			get
			{
				return (double)this.GetValue(OthersCategoryThresholdProperty);
			}
			set
			{
				this.SetValue(OthersCategoryThresholdProperty, value);
			}
		}

		#endregion OthersCategoryThreshold

		#region OthersCategoryType

		public static readonly DependencyProperty OthersCategoryTypeProperty = DependencyProperty.Register(OthersCategoryTypePropertyName,
			typeof(OthersCategoryType),
			typeof(RingSeriesBase),
			new PropertyMetadata(OthersCategoryType.Percent,
				new PropertyChangedCallback((o, e) =>
				{
					(o as RingSeriesBase).RaisePropertyChanged(OthersCategoryTypePropertyName, e.OldValue, e.NewValue);
				})));

		/// <summary>
		/// Gets/sets whether the OthersCategoryThreshold is measured as a percent or value. 
		/// </summary>
		/// <remarks>
		/// <p class="body">OthersCategoryType is used with  <see cref="OthersCategoryThreshold">OthersCategoryThreshold</see> 
		/// and <see cref="OthersCategoryText">OthersCategoryText</see> to specify the Doughnut RingSeries:
		/// </p>
		/// <ul>
		/// <li><see cref="OthersCategoryType">OthersCategoryType</see>, set one of the following:</li>
		/// <ul>
		/// <li>Percent | when you want to specify the OthersCategoryThreshold as a percent.</li>
		/// <li>Value | when you want to specify OthersCategoryThreshold as a value.</li>
		/// </ul>
		/// <li><see cref="OthersCategoryThreshold">OthersCategoryThreshold</see>, set to a value appropriate for the OthersCategoryType.</li>
		/// <li><see cref="OthersCategoryText">OthersCategoryText</see>, set to the text of choice.</li>
		/// </ul>
		/// If you don't want an Others category with a placeholder, set the 
		/// <see cref="OthersCategoryType">OthersCategoryType</see> to 
		/// Percent and the <see cref="OthersCategoryThreshold">OthersCategoryThreshold</see> to 0.
		/// </remarks>
		[WidgetDefaultString("percent")]
		public OthersCategoryType OthersCategoryType
		{
			get
			{
				return (OthersCategoryType)this.GetValue(OthersCategoryTypeProperty);
			}
			set
			{
				this.SetValue(OthersCategoryTypeProperty, value);
			}
		}

		#endregion OthersCategoryType

		#region OthersCategoryText

		/// <summary>
		/// The default text is read from SRProvider once, when the property is registered, and is
		/// shared by every instance.
		/// </summary>
		public static readonly DependencyProperty OthersCategoryTextProperty = DependencyProperty.Register(OthersCategoryTextPropertyName,
			typeof(string),
			typeof(RingSeriesBase),
			new PropertyMetadata(new SRProvider().PieChart_Others,
			new PropertyChangedCallback((o, e) =>
			{
				(o as RingSeriesBase).RaisePropertyChanged(OthersCategoryTextPropertyName, e.OldValue, e.NewValue);
			})));

		/// <summary>
		/// Gets/sets the string value that will appear for the slice that holds any of the RingSeries Items 
		/// that fall within the range specified in the OthersCategoryType and OthersCategoryThreshold. If you 
		/// don't want an Others category with a placeholder, set the OthersCategoryType to Percent and the 
		/// OthersCategoryThreshold to 0 percent.
		/// </summary>
		/// <remarks>
		/// <p class="body">OthersCategoryText is used with  <see cref="OthersCategoryType">OthersCategoryType</see> 
		/// and <see cref="OthersCategoryThreshold">OthersCategoryThreshold</see> to specify the Doughnut RingSeries:
		/// </p>
		/// <ul>
		/// <li><see cref="OthersCategoryType">OthersCategoryType</see>, set one of the following:</li>
		/// <ul>
		/// <li>Percent | when you want to specify the OthersCategoryThreshold as a percent.</li>
		/// <li>Value | when you want to specify OthersCategoryThreshold as a value.</li>
		/// </ul>
		/// <li><see cref="OthersCategoryThreshold">OthersCategoryThreshold</see>, set to a value appropriate for the OthersCategoryType.</li>
		/// <li><see cref="OthersCategoryText">OthersCategoryText</see>, set to the text of choice.</li>
		/// </ul>
		/// </remarks>
		[WidgetDefaultString("Others")]
		public string OthersCategoryText
		{
			get
			{
				return (string)this.GetValue(OthersCategoryTextProperty);
			}
			set
			{
				this.SetValue(OthersCategoryTextProperty, value);
			}
		}

		#endregion OthersCategoryText

		#region Legend

		public static readonly DependencyProperty LegendProperty = DependencyProperty.Register(LegendPropertyName,
			typeof(LegendBase),
			typeof(RingSeriesBase),
			new PropertyMetadata(null,
			new PropertyChangedCallback((o, e) =>
			{
				(o as RingSeriesBase).RaisePropertyChanged(LegendPropertyName, e.OldValue, e.NewValue);
			})));

		/// <summary>
		/// Gets/sets the legend used with. 
		/// </summary>
		/// <remarks>
		/// <p class="body">Set to the legend, if any, you are using with a XamDoughnutChart. </p>
		/// </remarks>
		[SuppressWidgetMemberCopy()]
		[DontObfuscate]
		[TSSuppressWidgetMember()]
		[WinMDPropertyToObjectType]
		public LegendBase Legend
		{
			get
			{
				return (LegendBase)this.GetValue(LegendProperty);
			}
			set
			{
				this.SetValue(LegendProperty, value);
			}
		}

        #endregion Legend

        #region CreateLegendItemContent

        CreateCustomContentHandler _createLegendItemContent;
		/// <summary>
		/// Not a dependency property; each assignment raises a notification, even for the same
		/// delegate.
		/// </summary>
		internal CreateCustomContentHandler CreateLegendItemContent
		{
			get 
            {
                return _createLegendItemContent;
            }
			set
			{
                var oldValue = _createLegendItemContent;
                _createLegendItemContent = value;

                this.RaisePropertyChanged(CreateLegendItemContentPropertyName, oldValue, value);
			}
		}

		internal CustomContent CurrentLegendItemContent { get; set; }
		internal CustomRenderingContainer CurrentLegendBadge { get; set; }
		internal RenderingContext CurrentLegendBadgeRenderingContext { get; set; }

		internal CustomRenderingContainer CreateLegendBadgeContainer()
		{
			return this.View.CreateLegendBadgeContainer();
		}

		LRUCache<object, CustomContent> _items;
		LRUCache<object, DiscreteLegendBadgeInformation> _badges;

		/// <summary>
		/// Legend item content is cached per data item, keyed by context.Item, in a cache created
		/// on first use with a capacity argument of 100. On a miss, CreateLegendItemContent is
		/// invoked, so it must be set before this is called. A cached entry is returned as is,
		/// without calling the handler again.
		/// </summary>
		internal CustomContent GetDiscreteLegendItem(DataContext context)
		{
			if (null == _items)
			{
				_items = new LRUCache<object, CustomContent>(100);
			}

			if (_items.ContainsKey(context.Item))
			{
				return _items[context.Item];
			}

			var result = this.CreateLegendItemContent();
			_items[context.Item] = result;

			return result;
		}

		/// <summary>
		/// Each distinct data item gets its own badge container from the view, and its rendering
		/// context is captured once when the entry is created. Later calls for the same item reuse
		/// both.
		/// </summary>
		internal DiscreteLegendBadgeInformation GetDiscreteLegendBadgeInfo(DataContext context)
		{
			if (null == _badges)
			{
				_badges = new LRUCache<object, DiscreteLegendBadgeInformation>(100);
			}

			if (_badges.ContainsKey(context.Item))
			{
				return _badges[context.Item];
			}

			var result = new DiscreteLegendBadgeInformation();
			result.Badge = this.CreateLegendBadgeContainer();
			result.Context = result.Badge.GetRenderingContext();
			_badges[context.Item] = result;

			return result;
		}

        #endregion CreateLegendItemContent

        protected internal abstract void RenderSeries();

        protected internal abstract void RenderLegendItems();

		#region FormatLabel

		internal PieChartFormatLabelEventHandler FormatLabelHandler
		{
			get
			{
				return this._formatLabel;
			}
		}

        private PieChartFormatLabelEventHandler _formatLabel;

		/// <summary>
		/// Occurs when the component is rendering data value labels and tooltips. Enables you to override these values
		/// according to your needs.
		/// </summary>
		public event PieChartFormatLabelEventHandler FormatLabel
		{
			// This accessor calls PropertyUpdatedOverride directly rather than
			// RaisePropertyChanged, so PropertyChanged and PropertyUpdated subscribers are not
			// told about the handler change. The same delegate is passed as both old and new
			// value, so overrides cannot tell an add from a remove by comparing them.
			add
			{
				this._formatLabel += value;

                // Force render the chart. This will have no effect if there was no subscriber previously.
                this.PropertyUpdatedOverride(this, FormatLabelPropertyName, this._formatLabel, this._formatLabel);
            }

			remove
			{
				this._formatLabel -= value;

                // Force render the chart. This will have no effect if there was no subscriber previously.
                this.PropertyUpdatedOverride(this, FormatLabelPropertyName, this._formatLabel, this._formatLabel);
            }
		}

		/// <summary>
		/// True while at least one handler is attached; FormatLabelHandler gives the delegate to
		/// invoke.
		/// </summary>
		protected bool HasFormatLabel()
		{
			return (this._formatLabel != null);
		}

		#endregion FormatLabel

		#region FormatLegendLabel

		internal PieChartFormatLabelEventHandler FormatLegendLabelHandler
		{
			get
			{
				return this._formatLegendLabel;
			}
		}

        private PieChartFormatLabelEventHandler _formatLegendLabel;

		/// <summary>
		/// Occurs when the component is rendering legend labels. Enables you to override legend labels
		/// according to your needs.
		/// </summary>
		public event PieChartFormatLabelEventHandler FormatLegendLabel
		{
			// As with FormatLabel, only PropertyUpdatedOverride sees this change, with the current
			// handler passed as both old and new value.
			add
			{
				this._formatLegendLabel += value;

                // Force render the chart. This will have no effect if there was no subscriber previously.
                this.PropertyUpdatedOverride(this, FormatLegendLabelPropertyName, this._formatLegendLabel, this._formatLegendLabel);
            }

			remove
			{
				this._formatLegendLabel -= value;

                // Force render the chart. This will have no effect if there was no subscriber previously.
                this.PropertyUpdatedOverride(this, FormatLegendLabelPropertyName, this._formatLegendLabel, this._formatLegendLabel);
            }
		}

		protected bool HasFormatLegendLabel()
		{
			return (this._formatLegendLabel != null);
		}

		#endregion FormatLegendLabel

		#region LabelExtent

		/// <summary>
		/// The default of 10 is passed through DeviceUtils.ToPixelUnits once at registration, so
		/// the stored default is already in pixel units.
		/// </summary>
		public static readonly DependencyProperty LabelExtentProperty = DependencyProperty.Register(LabelExtentPropertyName,
			typeof(double),
			typeof(RingSeriesBase), new PropertyMetadata(DeviceUtils.ToPixelUnits(10),
				new PropertyChangedCallback((o, e) =>
				{
					(o as RingSeriesBase).RaisePropertyChanged(LabelExtentPropertyName, e.OldValue, e.NewValue);
				})));

		/// <summary>
		/// Gets or sets the amount of space for the data value labels to be displayed. 
		/// </summary>
		/// <remarks>
		/// <p class="body">The LabelExtent is a percent that sets how far in from the edge of the chart to display the data
		/// value labels if LabelsPosition is set to LabelsPosition.Center.</p>
		/// </remarks>
        [WidgetDefaultNumber(10)]
        [TreatAsDP()]
        public double LabelExtent
		{
			get
			{
				return (double)this.GetValue(LabelExtentProperty);
			}
			set
			{
				this.SetValue(LabelExtentProperty, value);
			}
		}

		#endregion LabelExtent

		#region StartAngle

		public static readonly DependencyProperty StartAngleProperty = DependencyProperty.Register(StartAnglePropertyName,
			typeof(double),
			typeof(RingSeriesBase), new PropertyMetadata(0.0,
				new PropertyChangedCallback((o, e) =>
				{
					(o as RingSeriesBase).RaisePropertyChanged(StartAnglePropertyName, e.OldValue, e.NewValue);
				})));

		/// <summary>
		/// Gets or sets the angle, specified in degrees, to start drawing a RingSeries ring in the XamDoughnutChart.
		/// </summary>
		/// <remarks>
		/// The StartAngle represents an angle in degrees between 0 and 360 where 
		/// the Ring element starts to draw. The individual series can set the StartAngle as required.
		/// </remarks>
		[WidgetDefaultNumber(0)]
        public double StartAngle
		{
			get
			{
				return (double)this.GetValue(StartAngleProperty);
			}
			set
			{
				this.SetValue(StartAngleProperty, value);
			}
		}

        #endregion StartAngle

        #region OthersCategoryStyle

        /// <summary>
        /// Reading this property writes a new empty Style into OthersCategoryStyle when none is
        /// set, and that raises the normal change notification.
        /// </summary>
        internal Style LazyOthersCategoryStyle
		{
			get
			{
				if (this.OthersCategoryStyle == null)
				{
					Style newStyle = new Style();
					OthersCategoryStyle = newStyle;
				}

				return this.OthersCategoryStyle;
			}
		}

		public static readonly DependencyProperty OthersCategoryStyleProperty = DependencyProperty.Register(OthersCategoryStylePropertyName,
			typeof(Style),
			typeof(RingSeriesBase), new PropertyMetadata(null,
				new PropertyChangedCallback((o, e) =>
				{
					(o as RingSeriesBase).RaisePropertyChanged(OthersCategoryStylePropertyName, e.OldValue, e.NewValue);
				})));

		/// <summary>
		/// Gets or sets the Style object to apply for the Others Category Slice in the RingSeries ring.
		/// </summary>
		/// <remarks>
		/// The  Style is set up with the properties that can have impact on 
		/// the display for the slice that holds all the data values that are in the Others Category. Styling
		/// properties for the OthersCategoryStyle are;
		/// <ul>
		/// <li><b>Background</b> - Color for the RingSeries header slice background.</li>
		/// <li><b>Stroke</b> - Color for the RingSeries header slice outline.</li>
		/// <li><b>StrokeThickness</b> - Thickness for the RingSeries header slice outline.</li>
		/// <li><b>FontBrush</b> - Color for the RingSeries Others slice header text.</li>
		/// </ul>
		/// </remarks>
		[WidgetPropertyToFlatten("OthersCategory", (string[])null)]
		public Style OthersCategoryStyle
		{
			get
			{
				return (Style)this.GetValue(OthersCategoryStyleProperty);
			}
			set
			{
				this.SetValue(OthersCategoryStyleProperty, value);
			}
		}

		#endregion OthersCategoryStyle

		#region SelectedStyle

		/// <summary>
		/// Reading this property writes a new empty Style into SelectedStyle when none is set. That
		/// assignment passes through PropertyUpdatedOverride, so the first read also raises a
		/// SelectedStyleResolved notification.
		/// </summary>
		internal Style LazySelectedStyle
		{
			get
			{
				if (this.SelectedStyle == null)
				{
					Style newStyle = new Style();
					SelectedStyle = newStyle;
				}

				return this.SelectedStyle;
			}
		}

		public static readonly DependencyProperty SelectedStyleProperty = DependencyProperty.Register(SelectedStylePropertyName,
			typeof(Style),
			typeof(RingSeriesBase), new PropertyMetadata(null,
				new PropertyChangedCallback((o, e) =>
				{
					(o as RingSeriesBase).RaisePropertyChanged(SelectedStylePropertyName, e.OldValue, e.NewValue);
				})));

		/// <summary>
		/// Gets or sets the Style object to apply for the selected slice in the RingSeries ring.
		/// </summary>
		/// <remarks>
		/// <p class="body">The SelectedStyle is used to specify a custom <see cref="Infragistics.Portable.Components.UI.Style">Style</see> for
		/// a slice when the phase is selected/highlighted in a XamDoughnutChart <see cref="RingSeriesBase">RingSeries</see> ring. 
		/// The appearance of the slice selection is determined by the slice defined entry
		/// in the <see cref="XamDoughnutChart">XamDoughnutChart</see> <see cref="RingSeriesBase.Brushes">BrushCollection</see> when
		/// the SelectedStyle.Background is not specified.</p>
		/// <p class="body">The  Style is set up for the RingSeries to specify attributes that can have impact on slices that are selected. Styling
		/// properties for the PieChart SelectedStyle are:
		/// </p>
		/// <ul>
		/// <li><b>Background</b> - Sets the color for the selected/highlighted slice</li>
		/// <li><b>Stroke</b> - Sets the outline color for the selected/highlighted slice</li>
		/// <li><b>StrokeThickness</b> - Sets the outline thickness for the selected/highlighted slice</li>
		/// </ul>
		/// </remarks>
		[WidgetPropertyToFlatten("SelectedSlice", (string[])null)]
		public Style SelectedStyle
		{
			get
			{
				return (Style)this.GetValue(SelectedStyleProperty);
			}
			set
			{
				this.SetValue(SelectedStyleProperty, value);
			}
		}

		#endregion

		#region SelectedStyleResolved

		/// <summary>
		/// Returns the Style that will be applied for the selected slice in the Series.
		/// </summary>
		/// <value>
		/// <p class="body">SelectedStyleResolved will return <b>SelectedStyle</b> if <b>SelectedStyle</b> was set or will return <b>SelectedStyle</b> of the associated chart if was set.</p> 
		/// </value>
		/// <remarks>
		/// <p class="body">The SelectedStyleResolved is used to query for a custom <see cref="Infragistics.Portable.Components.UI.Style">Style</see> for
		/// a slice when the phase is selected/highlighted in a PieChart. 
		/// </p>
		/// <p class="body">
		/// When <b>SelectedStyle</b> is set on the series, a value assigned to SelectedStyleResolved is replaced by it.
		/// </p>
		/// </remarks>
		/// <seealso cref="Infragistics.Portable.Components.UI.Style">Style Class</seealso>
		/// <seealso cref="RingSeriesBase.SelectedStyle">SelectedStyle</seealso>
		[SuppressWidgetMember]
		public Style SelectedStyleResolved 
		{ 
			// Resolution order is the series' own SelectedStyle, then the owning chart's
			// SelectedStyle, otherwise null. Chart may be unset, so it is checked before use.
			get
			{
				// this property must only reference objects that are referenced in the Dependency Configuration.
				// Remember it is both a dependency of SelectedStyle and the associated Chart.
				if (null != this.SelectedStyle)
				{
					return this.SelectedStyle;
				}

				if (this.Chart != null && null != this.Chart.SelectedStyle)
				{
					return this.Chart.SelectedStyle;
				}

				return null;
			} 
			// The setter stores nothing; the getter always computes the result. A value that
			// differs from a non-null SelectedStyle is replaced by SelectedStyle before notifying,
			// so the series style always wins. When SelectedStyle is null, the given value is
			// passed through as the notified new value.
			set
			{
                var oldValue = this.SelectedStyleResolved;

                // if they have set a value, we replace it with the one we have
                if (null != this.SelectedStyle && value != this.SelectedStyle)
                {
                    value = this.SelectedStyle;
                }

                this.RaisePropertyChanged(SelectedStyleResolvedPropertyName, oldValue, value);
            }
		}

		#endregion // SelectedStyleResolved

		#region ToolTipStyle

		public static readonly DependencyProperty ToolTipStyleProperty = DependencyProperty.Register(ToolTipStylePropertyName,
			typeof(Style),
			typeof(RingSeriesBase),
			new PropertyMetadata(null,
			new PropertyChangedCallback((o, e) =>
			{
				(o as RingSeriesBase).RaisePropertyChanged(ToolTipStylePropertyName, e.OldValue, e.NewValue);
			})));

		/// <summary>
		/// Gets or sets the style applied to the tool tips displayed by this points in this series.
		/// </summary>
		/// <remarks>
		/// ToolTip Style is set up with the properties that can have impact on the tool tips displayed for the slices in series.  The 
        /// ToolTipStyle sets the following properties.  <br/>
        /// <b>Background</b> - Color for the tool tip background. <br/>
        /// <br/>
        /// <b>BorderThickness</b> Sets the weight or thickness of the border for the tool tip. <br/>
        /// <br/>
        /// <b>BorderBrush</b>Sets the color of the border around the tool tip. <br/>
        /// <br/>
        /// <b>Foreground</b> Sets the color for the tool tip text. <br/>
        /// <br/>
        /// <b>FontFamily</b> Sets the font used in the tool tip text. <br/>
        /// <br/>
        /// <b>FontSize</b> Sets the font size used in the tool tip text. 
        /// </remarks>
		[SuppressWidgetMember()]
		public Style ToolTipStyle
		{
			get
			{
				return (Style)this.GetValue(ToolTipStyleProperty);
			}
			set
			{
				this.SetValue(ToolTipStyleProperty, value);
			}
		}

		#endregion ToolTipStyle


		#region Brushes

		public static readonly DependencyProperty BrushesProperty = DependencyProperty.Register(BrushesPropertyName,
			typeof(Infragistics.Portable.BrushCollection),
			typeof(RingSeriesBase),
			new PropertyMetadata(null,
			new PropertyChangedCallback((sender, e) =>
			{
				(sender as RingSeriesBase).RaisePropertyChanged(BrushesPropertyName, e.OldValue, e.NewValue);
			})));

		/// <summary>
		/// Gets or sets a series of Brush objects that are used to define the background of each slice in this ring.
		/// </summary>
		/// <remarks>
		/// The Brushes look after the fills for the slices in the RingSeries. This will represent the following where 
		/// each successive Brush is used until all slices have been rendered. If there are more slices than Brushes defined
		/// then the Brushes will be repeated in the sequence. The Fill or color patterns shown <b>are not consequential</b>,
		/// but are representative of the number of Brushes that must be defined to enable you to count or plan the number of
		/// colors that will be required for the pie chart.
		/// </remarks>
        [WFSuppressWidgetMember]
        [XamWrapperCreateDefaultValue]
        public Infragistics.Portable.BrushCollection Brushes
		{
			get
			{
				return (Infragistics.Portable.BrushCollection)this.GetValue(BrushesProperty);
			}
			set
			{
				this.SetValue(BrushesProperty, value);
			}
		}

		#endregion Brushes

		#region Outlines

		public static readonly DependencyProperty OutlinesProperty = DependencyProperty.Register(OutlinesPropertyName,
			typeof(Infragistics.Portable.BrushCollection),
			typeof(RingSeriesBase),
			new PropertyMetadata(null,
			new PropertyChangedCallback((sender, e) =>
			{
				(sender as RingSeriesBase).RaisePropertyChanged(OutlinesPropertyName, e.OldValue, e.NewValue);
			})));

		/// <summary>
		/// Gets or sets a series of Brush objects that are used to define the outline of each slice in this ring.
		/// </summary>
		/// <remarks>
		/// The Outlines look after the fills for the slices outline in the RingSeries. This will represent the following where 
		/// each successive Brush is used until all RingSeries Items have been rendered. If there are more slices than Outlines defined
		/// then the Outlines will be repeated in the sequence. The Fill or color patterns shown <b>are not consequential</b>,
		/// but are representative of the number of Brushes that must be defined to enable you to count or plan the number of
		/// colors that will be required for the RingSeries.
		/// </remarks>
		[WFSuppressWidgetMember()]
        [XamWrapperCreateDefaultValue]
        public Infragistics.Portable.BrushCollection Outlines
		{
			get
			{
				return (Infragistics.Portable.BrushCollection)this.GetValue(OutlinesProperty);
			}
			set
			{
				this.SetValue(OutlinesProperty, value);
			}
		}

		#endregion Outlines

		#region FontBrush

		/// <summary>
		/// A plain field rather than a dependency property; the setter raises the notification
		/// itself on every assignment.
		/// </summary>
		private Brush _fontBrush;

		/// <summary>
		/// Gets or sets the Brush used to paint the data value labels in the XamDoughnutChart.
		/// </summary>
		/// <remarks>
		/// The FontBrush determines the color of the labels for the PieChart labels when the XamDoughnutChart
		/// is displaying the data in the Ring elements. All the data labels within the RingSeries appear with
		/// the FontBrush.
		/// </remarks>
        [JAVASuppressWidgetMember]
		[XamWPSuppressWidgetMember()]
		public Brush FontBrush
		{
			get
			{
				return _fontBrush;
			}
			set
			{
                var oldValue = _fontBrush;
				_fontBrush = value;

                this.RaisePropertyChanged(FontBrushPropertyName, oldValue, value);
			}
		}

		public static readonly DependencyProperty LabelOuterColorProperty = DependencyProperty.Register(LabelOuterColorPropertyName,
			typeof(Brush),
			typeof(RingSeriesBase),
				new PropertyMetadata(null, new PropertyChangedCallback((o, e) =>
				{
					((RingSeriesBase)o).RaisePropertyChanged(LabelOuterColorPropertyName, e.OldValue, e.NewValue);
				})));

		public Brush LabelOuterColor
		{
			get
			{
				return (Brush)this.GetValue(LabelOuterColorProperty);
			}
			set
			{
				this.SetValue(LabelOuterColorProperty, value);
			}
		}

		public static readonly DependencyProperty LabelInnerColorProperty = DependencyProperty.Register(LabelInnerColorPropertyName,
			typeof(Brush),
			typeof(RingSeriesBase),
				new PropertyMetadata(null, new PropertyChangedCallback((o, e) =>
				{
					((RingSeriesBase)o).RaisePropertyChanged(LabelInnerColorPropertyName, e.OldValue, e.NewValue);
				})));

		public Brush LabelInnerColor
		{
			get
			{
				return (Brush)this.GetValue(LabelInnerColorProperty);
			}
			set
			{
				this.SetValue(LabelInnerColorProperty, value);
			}
		}


		#endregion FontBrush

		#region TextStyle

		/// <summary>
		/// A plain field rather than a dependency property; the setter raises the notification
		/// itself on every assignment.
		/// </summary>
		private FontInfo _textStyle;

		/// <summary>
		/// Gets or sets the font applied to the RingSeries's data value labels.
		/// </summary>
		/// <remarks>
		///<p class="body">TextStyle contains the font information used for the RingSeries class font. </p>
		/// </remarks>
        [WidgetFontProperty("", "labels", "Verdana", 11, false, false)]
        [SuppressWidgetMember]
		public FontInfo TextStyle
		{
			get
			{
				return _textStyle;
			}
			set
			{
                var oldValue = _textStyle;
				_textStyle = value;

                this.RaisePropertyChanged(TextStylePropertyName, oldValue, value);
			}
		}

		#endregion TextStyle

		#region LegendItemTemplate

		public static readonly DependencyProperty LegendItemTemplateProperty = DependencyProperty.Register(LegendItemTemplatePropertyName,
			typeof(DataTemplate),
			typeof(RingSeriesBase),
		new PropertyMetadata(null, new PropertyChangedCallback((sender, e) =>
		{
			(sender as RingSeriesBase).RaisePropertyChanged(LegendItemTemplatePropertyName, e.OldValue, e.NewValue);
		})));

        /// <summary>
        /// Gets or sets the DataTemplate used to display each legend items for this 
        /// series in the legend. 
        /// </summary>
        /// <remarks>
        /// <p class="body">Set LegendItemTemplate to a DataTemplate object you create with XAML 
        /// or Java in order to use graphical or text components to display representations
        /// of the series in the XamDoughnutChart legend. </p>
        /// </remarks>
        [SuppressWidgetMember]
		public DataTemplate LegendItemTemplate
		{
			get
			{
				return (DataTemplate)this.GetValue(LegendItemTemplateProperty);
			}
			set
			{
				this.SetValue(LegendItemTemplateProperty, value);
			}
		}

		#endregion LegendItemTemplate

		#region LegendItemBadgeTemplate

		public static readonly DependencyProperty LegendItemBadgeTemplateProperty = DependencyProperty.Register(LegendItemBadgeTemplatePropertyName,
			typeof(DataTemplate),
			typeof(RingSeriesBase),
		new PropertyMetadata(null, new PropertyChangedCallback((sender, e) =>
		{
			(sender as RingSeriesBase).RaisePropertyChanged(LegendItemBadgeTemplatePropertyName, e.OldValue, e.NewValue);
		})));

        /// <summary>
        /// Gets or sets the DataTemplate used for the badge in the XamDoughnutChart legend.
        /// </summary>
        /// <remarks>
        /// <p class="body">Set LegendItemBadgeTemplate to a DataTemplate object you create with XAML 
        /// or Java in order to use graphical or text components to display badges for
        /// the series next the legend items in the XamDoughnutChart legend. </p>
        /// </remarks>
        [SuppressWidgetMember]
		public DataTemplate LegendItemBadgeTemplate
		{
			get
			{
				return (DataTemplate)this.GetValue(LegendItemBadgeTemplateProperty);
			}
			set
			{
				this.SetValue(LegendItemBadgeTemplateProperty, value);
			}
		}

        #endregion LegendItemBadgeTemplate

        #region LabelTemplate

        public static readonly DependencyProperty LabelTemplateProperty =
			DependencyProperty.Register(LabelTemplatePropertyName,
			typeof(DataTemplate),
			typeof(RingSeriesBase),
			new PropertyMetadata(null, new PropertyChangedCallback((sender, e) =>
			{
				(sender as RingSeriesBase).RaisePropertyChanged(LabelTemplatePropertyName, e.OldValue, e.NewValue);
			})));

		/// <summary>
		/// Gets/sets a DataTemplate that can be used to visualize the labels for this series. Use FormatLabel to format the value to display in the label.
		/// </summary>
		/// <remarks>
		/// <p class="body">Set LabelTemplate to a DataTemplate object you create with XAML in order
		/// to use graphical or text components to display data value labels for the series. If you want to
		/// format the value that is displayed in the label, you can use the FormatLabel event to format
		/// the value being displayed.</p> 
		/// </remarks>
        [SuppressWidgetMember]
		public DataTemplate LabelTemplate
		{
			get
			{
				// Uses as instead of a cast, so a value that is not a DataTemplate reads as null
				// instead of throwing.
				return this.GetValue(LabelTemplateProperty) as DataTemplate;
			}
			set
			{
				this.SetValue(LabelTemplateProperty, value);
			}
		}

		private bool _isSurfaceInteractionUserSet;
		public bool IsSurfaceInteractionDisabled 
        {
			get { return (bool)this.GetValue(IsSurfaceInteractionDisabledProperty);	}
			set 
			{ 
				// Any assignment through this setter, even of false, marks the value as chosen for
				// this series from then on. A value written directly to
				// IsSurfaceInteractionDisabledProperty does not set the flag.
				_isSurfaceInteractionUserSet = true;
				this.SetValue(IsSurfaceInteractionDisabledProperty, value);
			} 
		}

		public static readonly DependencyProperty IsSurfaceInteractionDisabledProperty =
			DependencyProperty.Register(IsSurfaceInteractionDisabledPropertyName, typeof(bool),
			typeof(RingSeriesBase),
			new PropertyMetadata(false,
				new PropertyChangedCallback((sender, e) =>
				{
					(sender as RingSeriesBase).RaisePropertyChanged(IsSurfaceInteractionDisabledPropertyName, e.OldValue, e.NewValue);
				})));

		/// <summary>
		/// Until the setter above has run, the chart's setting is used, so Chart must be set before
		/// this is read. After that the series' own value applies and the chart's setting no longer
		/// matters.
		/// </summary>
		internal bool IsSurfaceInteractionDisabledResolved
		{
			get 
			{
				if (!_isSurfaceInteractionUserSet)
					return this.Chart.IsSurfaceInteractionDisabled;
				
				return this.IsSurfaceInteractionDisabled;
			}
		}

		#endregion LabelTemplate

		#region RadiusFactor

		public static DependencyProperty RadiusFactorProperty = DependencyProperty.Register(RadiusFactorPropertyName,
			typeof(double),
			typeof(RingSeriesBase),
			new PropertyMetadata(0.9,
				new PropertyChangedCallback((o, e) =>
				{
					(o as RingSeriesBase).RaisePropertyChanged(RadiusFactorPropertyName, e.OldValue, e.NewValue);
				})));

        [WidgetDefaultNumber(.9)]
        public double RadiusFactor
		{
			get
			{
				return (double)this.GetValue(RadiusFactorProperty);
			}
			set
			{
				this.SetValue(RadiusFactorProperty, value);
			}
		}

		#endregion RadiusFactor

		#region FastItemsSource

		/// <summary>
		/// True while FastItemsSource_Event is subscribed to the current FastItemsSource.
		/// </summary>
		protected bool _fastItemsSourceAttached = false;

		protected EventHandler<FastItemsSourceEventArgs> FastItemsSource_Event;

		internal static readonly DependencyProperty FastItemsSourceProperty = DependencyProperty.Register(FastItemsSourcePropertyName,
			typeof(FastItemsSource),
			typeof(RingSeriesBase),
			new PropertyMetadata(new PropertyChangedCallback((sender, e) =>
			{
				(sender as RingSeriesBase).RaisePropertyChanged(FastItemsSourcePropertyName, e.OldValue, e.NewValue);
			})));

		/// <summary>
		/// Replaced by PropertyUpdatedOverride whenever ItemsSource changes, so a value set here
		/// lasts only until the next ItemsSource change.
		/// </summary>
		internal FastItemsSource FastItemsSource
		{
			get
			{
				return (FastItemsSource)this.GetValue(FastItemsSourceProperty);
			}
			set
			{
				this.SetValue(FastItemsSourceProperty, value);
			}
		}

		#endregion FastItemsSource

		#region Location

		internal Point Location
		{
			get;
			set;
		}

		#endregion Location

		#region View

		internal RingSeriesBaseView View
		{
			get;
			set;
		}

		#endregion View

		#region PropertyUpdatedOverride

		/// <summary>
		/// Central reaction to every property change raised through RaisePropertyChanged, and to
		/// the direct calls from the FormatLabel and FormatLegendLabel accessors. Setting
		/// ItemsSource does not prepare data here. It wraps the new enumerable in a fresh
		/// FastItemsSource, and that assignment re-enters this method under the FastItemsSource
		/// name, which swaps the event subscriptions and calls PrepareData. A null ItemsSource
		/// still produces a FastItemsSource, one that wraps null.
		/// </summary>
		protected virtual void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
		{
			if (propertyName == ItemsSourcePropertyName)
			{
				this.FastItemsSource = new FastItemsSource() { ItemsSource = (System.Collections.IEnumerable)newValue };
			}

			if (propertyName == FastItemsSourcePropertyName)
			{
				// The outgoing source is unsubscribed before the incoming one is subscribed, so
				// updates from a replaced source no longer reach DataUpdatedOverride. The
				// unsubscribe matches only because the same delegate instance from the constructor
				// is removed and added each time.
				if (oldValue is FastItemsSource)
				{
					(oldValue as FastItemsSource).Event -= this.FastItemsSource_Event;

					this._fastItemsSourceAttached = false;
				}

				if (newValue is FastItemsSource)
				{
					(newValue as FastItemsSource).Event += this.FastItemsSource_Event;

					this._fastItemsSourceAttached = true;
				}

				// Runs on every source swap, including when the new value is null, so PrepareData
				// implementations must cope with a missing or empty source.
				this.PrepareData();
			}

            // SelectedStyle and ValueMemberPath are the only other names handled in this base.
            // Label paths, brushes, styles and fonts pass through untouched here and are left to
            // overrides.
            if (propertyName == SelectedStylePropertyName)
			{					
                // SelectedStyleResolved has no storage. Assigning it only raises its change
                // notification, so listeners of the resolved style hear about the new series
                // style.
                this.SelectedStyleResolved = (Style)newValue;
            }			
			else if (propertyName == ValueMemberPathPropertyName)
			{
				this.PrepareData();
			}
		}
		#endregion

		#region RootCanvas

		[SuppressWidgetMember()]
		public Canvas RootCanvas
        {
            get;
            private set;
        }

		private const string RootCanvasName = "RootCanvas";
		#endregion RootCanvas

		#region Build

		#region DataUpdatedOverride

		/// <summary>
		/// The action, position, count and property name are ignored here; any change to the source
		/// rebuilds all prepared data through PrepareData. Overrides can use the arguments to do
		/// less work.
		/// </summary>
		protected virtual void DataUpdatedOverride(FastItemsSourceEventAction action, int position, int count, string propertyName)
		{
			this.PrepareData();
		}
		#endregion // DataUpdatedOverride
		#endregion // Build

		#region SetContainer(Primitives.Control)

		internal virtual RingSeriesBaseView CreateView()
		{
			return new RingSeriesBaseView(this);
		}
		internal virtual void OnViewCreated(RingSeriesBaseView view)
		{
		}

		/// <summary>
		/// Forwards to the view; the series itself does not keep the container.
		/// </summary>
		public void ProvideContainer(object container)
		{
			this.View.ProvideContainer(container);
		}

		#endregion // SetContainer(Primitives.Control)

		#region ClearView


		/// <summary>
		/// View is created in the constructor but has a setter, so it is checked before use.
		/// </summary>
		internal void ClearView()
		{
			if (this.View != null)
			{
				this.View.ClearView();
			}
		}

		#endregion // ClearView

		#region GetDefaultBrush


		internal BrushCollection GetDefaultBrushes()
		{
			// Only the brushes are kept. The other outputs are discarded, and the default style is
			// recomputed on every call.
			View.GetDefaultStyle(null, out var br, out var outlines, out var fs, out var font);
			return br;
		}
		internal BrushCollection GetDefaultOutlines()
		{
			// Only the outlines are kept. The default style is recomputed on every call.
			View.GetDefaultStyle(null, out var br, out var outlines, out var fs, out var font);
			return outlines;
		}
		#endregion // GetDefaultBrush

		#region ILegendSeries Members

		/// <summary>
		/// The owning chart, which is null until Chart is assigned.
		/// </summary>
		ILegendOwner ILegendSeries.Container
		{
			get { return this.Chart; }
		}

		string ILegendSeries.Name
		{
			get { return this.Name; }
		}

		bool ILegendSeries.IsStacked
		{
			get { return false; }
		}

		bool ILegendSeries.IsVertical
		{
			get { return false; }
		}

		bool ILegendSeries.IsUsableInLegend
		{
			get { return true; }
		}

		bool ILegendSeries.HasMarkers
		{
			get { return false; }
		}

		bool ILegendSeries.HasSubItems
		{
			get { return false; }
		}

		int ILegendSeries.ResolveLegendIndex()
		{
			return -1;
		}

		void ILegendSeries.ForSubItems(Action<object> action)
		{
		}


		#endregion ILegendSeries Members
		#region Collection Changes
		/// <summary>
		/// These methods forward list edits to the attached FastItemsSource as
		/// NotifyCollectionChangedEventArgs. With no FastItemsSource attached, they do nothing.
		/// </summary>
		internal virtual void NotifyInsertItem(int index, object newItem)
		{
			this.HandleCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, newItem, index));
		}

		internal virtual void NotifySetItem(int index, object oldItem, object newItem)
		{
			// The Replace constructor takes the new item before the old one.
			this.HandleCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, newItem, oldItem, index));
		}

		/// <summary>
		/// A clear is reported as Reset, which carries no items or index.
		/// </summary>
		internal virtual void NotifyClearItems()
		{
			this.HandleCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}

		internal virtual void NotifyRemoveItem(int index, object oldItem)
		{
			this.HandleCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, oldItem, index));
		}

		private void HandleCollectionChanged(NotifyCollectionChangedEventArgs e)
		{
			if (null != this.FastItemsSource)
			{
				this.FastItemsSource.HandleCollectionChanged(e);
			}
		}
		#endregion // Collection Changes
	}
}
