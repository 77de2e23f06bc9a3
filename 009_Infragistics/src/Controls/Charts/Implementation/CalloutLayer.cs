using Infragistics.Core.FastData;
using Infragistics.Portable;
using Infragistics.Portable.Components;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Controls.Charts.Implementation
{
    /// <summary>
	/// Represents a layer which contains callout annotations.
	/// </summary>
	internal class CalloutLayer : AnnotationLayer
	{
		#region Fields

		/// <summary>
		/// Half size of the target box around each data point, in pixels.
		/// </summary>
		private const double METRIC_TARGET_WIDTH = 3;
		private const double METRIC_TARGET_HEIGHT = 3;

		private FontInfo _fontInfo;
		private LabelCollisionManager _collisionManager;
		private bool _needsCollision;
		private int _currentColliding;
		private bool _mustInvalidateContent;
		private bool _zoomedIn;
		private bool _zoomedOut;
		private double _zoomPixelChange;
		private bool _viewportChanged;
		private HashSet<CalloutAnnotationWrapper> _repositionedCalloutsSet = new HashSet<CalloutAnnotationWrapper>();
		private List<CalloutAnnotationWrapper> _repositionedCallouts = new List<CalloutAnnotationWrapper>();
		private List<CalloutAnnotationWrapper> _userCallouts = new List<CalloutAnnotationWrapper>();
		private LinkedList<CalloutAnnotationWrapper> _currentCallouts = new LinkedList<CalloutAnnotationWrapper>();
		private Dictionary<CalloutAnnotationWrapper, LinkedListNode<CalloutAnnotationWrapper>> _currentCalloutsMap = new Dictionary<CalloutAnnotationWrapper, LinkedListNode<CalloutAnnotationWrapper>>();
		private Rect _lastPrepareWindow = new Rect(0, 0, 1, 1);
		private Rect _calloutsViewport = Rect.Empty;
		private List<SeriesPointOfInterest> _points = new List<SeriesPointOfInterest>();
		private bool _calloutsDirty = true;
		#endregion // Fields

		#region Events

		/// <summary>
		/// Invoked when styling callout.
		/// </summary>
		public event CalloutStyleUpdatingEventHandler CalloutStyleUpdating;

		/// <summary>
		/// Invoked when the content of a new callout is resolved.
		/// </summary>
		public event CalloutContentUpdatingEventHandler CalloutContentUpdating;

		/// <summary>
		/// Invoked when the label of a new callout is resolved.
		/// </summary>
		public event CalloutLabelUpdatingEventHandler CalloutLabelUpdating;

		/// <summary>
		/// Invoked when selecting the series for a callout.
		/// </summary>
		public event CalloutSeriesSelectingEventHandler CalloutSeriesSelecting;
		#endregion

		#region Dependency Properties

		#region LabelMemberPath

		internal const string LabelMemberPathPropertyName = "LabelMemberPath";

		/// <summary>
		/// An identifier for the <see cref="LabelMemberPath"/> property.
		/// </summary>
		public static readonly DependencyProperty LabelMemberPathProperty = DependencyProperty.Register("LabelMemberPath", typeof(string), typeof(CalloutLayer), new PropertyMetadata(null, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("LabelMemberPath", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets or sets a property path on the item of the FastItemsSource property (if a FastItemsSource is set)
		/// or on the item in the Series.ItemSource property (if using legacy ItemsSource)
		/// to retrieve the label value for the callout.
		/// </summary>
		/// <remarks>
		/// This property controls which piece of data for the current item will be displayed inside the label.
		/// </remarks>
		[WidgetDefaultString("null")]
		[XamTwoWayProperty(true)]
		public string LabelMemberPath
		{
			get
			{
				return (string)GetValue(CalloutLayer.LabelMemberPathProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.LabelMemberPathProperty, value);
			}
		}

		/// <summary>
		/// Gets an item's property value for the specified member path.
		/// </summary>
		/// <param name="item">The item which holds data that could be read.</param>
		/// <param name="memberPathName">How to determine the property to evaluate. This could be one of: (A property name to get from item)</param>
		/// <returns>The property value.</returns>
		public override object GetItemValue(object item, string memberPathName)
		{
			string resolvedEffectivePropertyPath = this.ResolveMemberPath(memberPathName);
			if (resolvedEffectivePropertyPath == "LabelMemberPath")
			{
				return GetItemValueByMemberPath(item, memberPathName, this.LabelMemberPath);
			}
			else if (resolvedEffectivePropertyPath == "XMemberPath")
			{
				return GetItemValueByMemberPath(item, memberPathName, this.XMemberPath);
			}
			else if (resolvedEffectivePropertyPath == "YMemberPath")
			{
				return GetItemValueByMemberPath(item, memberPathName, this.YMemberPath);
			}
			else if (resolvedEffectivePropertyPath == "KeyMemberPath")
			{
				return GetItemValueByMemberPath(item, memberPathName, this.KeyMemberPath);
			}
			else if (resolvedEffectivePropertyPath == "ContentMemberPath")
			{
				return GetItemValueByMemberPath(item, memberPathName, this.ContentMemberPath);
			}
			return base.GetItemValue(item, memberPathName);
		}

		#endregion // LabelMemberPath

		internal const string LabelColumnPropertyName = "LabelColumn";
		private IFastItemColumn<object> _labelColumn = null;
		/// <summary>
		/// Gets the FastItemColumn for the LabelCollection.
		/// </summary>
		protected internal IFastItemColumn<object> LabelColumn
		{
			get
			{
				return this._labelColumn;
			}
			set
			{
				if (this._labelColumn != value)
				{
					IFastItemColumn<object> oldValue = this._labelColumn;
					this._labelColumn = value;
					this.RaisePropertyChanged(CalloutLayer.LabelColumnPropertyName, oldValue, this._labelColumn);
				}
			}
		}

		#region XMemberPath

		internal const string XMemberPathPropertyName = "XMemberPath";

		/// <summary>
		/// An identifier for the <see cref="XMemberPath"/> property.
		/// </summary>
		public static readonly DependencyProperty XMemberPathProperty = DependencyProperty.Register("XMemberPath", typeof(string), typeof(CalloutLayer), new PropertyMetadata(null, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("XMemberPath", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets or sets the property path on the item in the FastItemsSource property (if a FastItemsSource is set)
		/// or on the item in the Series.ItemsSource property 
		/// (if using legacy ItemsSource) that is used to retrieve X-axis values.
		/// </summary>
		/// <remarks>
		/// If a value for this property is not provided, the X values will use the index of the item instead.
		/// </remarks>
		[WidgetDefaultString("null")]
		[XamTwoWayProperty(true)]
		public string XMemberPath
		{
			get
			{
				return (string)GetValue(CalloutLayer.XMemberPathProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.XMemberPathProperty, value);
			}
		}
		#endregion // XMemberPath

		internal const string XColumnPropertyName = "XColumn";
		private IFastItemColumn<object> _xColumn = null;
		/// <summary>
		/// Gets the FastItemColumn for the X Value.
		/// </summary>
		protected internal IFastItemColumn<object> XColumn
		{
			get
			{
				return this._xColumn;
			}
			set
			{
				if (this._xColumn != value)
				{
					IFastItemColumn<object> oldValue = this._xColumn;
					this._xColumn = value;
					this.RaisePropertyChanged(CalloutLayer.XColumnPropertyName, oldValue, this._xColumn);
				}
			}
		}

		#region YMemberPath

		internal const string YMemberPathPropertyName = "YMemberPath";

		/// <summary>
		/// An identifier for the <see cref="YMemberPath"/> property.
		/// </summary>
		public static readonly DependencyProperty YMemberPathProperty = DependencyProperty.Register("YMemberPath", typeof(string), typeof(CalloutLayer), new PropertyMetadata(null, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("YMemberPath", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets or sets the property path on the item in the FastItemsSource property 
		/// (if a FastItemsSource is set) or on the item in the 
		/// Series.ItemsSource property (if using legacy ItemsSource) that is used to retrieve Y-axis values.
		/// </summary>
		[WidgetDefaultString("null")]
		[XamTwoWayProperty(true)]
		public string YMemberPath
		{
			get
			{
				return (string)GetValue(CalloutLayer.YMemberPathProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.YMemberPathProperty, value);
			}
		}
		#endregion // YMemberPath

		internal const string YColumnPropertyName = "YColumn";
		private IFastItemColumn<object> _yColumn = null;
		/// <summary>
		/// Gets the FastItemColumn for the Y Value.
		/// </summary>
		protected internal IFastItemColumn<object> YColumn
		{
			get
			{
				return this._yColumn;
			}
			set
			{
				if (this._yColumn != value)
				{
					IFastItemColumn<object> oldValue = this._yColumn;
					this._yColumn = value;
					this.RaisePropertyChanged(CalloutLayer.YColumnPropertyName, oldValue, this._yColumn);
				}
			}
		}

		#region KeyMemberPath

		internal const string KeyMemberPathPropertyName = "KeyMemberPath";

		/// <summary>
		/// An identifier for the <see cref="KeyMemberPath"/> property.
		/// </summary>
		public static readonly DependencyProperty KeyMemberPathProperty = DependencyProperty.Register("KeyMemberPath", typeof(string), typeof(CalloutLayer), new PropertyMetadata(null, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("KeyMemberPath", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets or sets the property path on the item in the FastItemsSource property (if a 
		/// FastItemsSource is set) or on the item in the Series.ItemsSource 
		/// property (if using legacy ItemsSource) that is used to retrieve the callout keys.
		/// </summary>
		[WidgetDefaultString("null")]
		[XamTwoWayProperty(true)]
		public string KeyMemberPath
		{
			get
			{
				return (string)GetValue(CalloutLayer.KeyMemberPathProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.KeyMemberPathProperty, value);
			}
		}
		#endregion // KeyMemberPath

		internal const string KeyColumnPropertyName = "KeyColumn";
		private IFastItemColumn<object> _keyColumn = null;
		/// <summary>
		/// Gets the FastItemColumn for the Key.
		/// </summary>
		protected internal IFastItemColumn<object> KeyColumn
		{
			get
			{
				return this._keyColumn;
			}
			set
			{
				if (this._keyColumn != value)
				{
					IFastItemColumn<object> oldValue = this._keyColumn;
					this._keyColumn = value;
					this.RaisePropertyChanged(CalloutLayer.KeyColumnPropertyName, oldValue, this._keyColumn);
				}
			}
		}

		#region IsCalloutOffsettingEnabled

		internal const string IsCalloutOffsettingEnabledPropertyName = "IsCalloutOffsettingEnabled";

		/// <summary>
		/// An identifier for the <see cref="IsCalloutOffsettingEnabled"/> property.
		/// </summary>
		public static readonly DependencyProperty IsCalloutOffsettingEnabledProperty = DependencyProperty.Register("IsCalloutOffsettingEnabled", typeof(bool), typeof(CalloutLayer), new PropertyMetadata((bool)true, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("IsCalloutOffsettingEnabled", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets/sets a value indicating whether the callout target indicators will 
		/// move separately from the callout labels.
		/// </summary>
		/// <remarks>
		/// When True, the callout lead lines will shift based on the optimal 
		/// location for the corresponding callout label. 
		/// In dense charts, this may cause the lead lines to be difficult to follow. 
		/// By default, this property is True.
		/// </remarks>
		[WidgetDefaultBoolean(true)]
		[XamTwoWayProperty(true)]
		public bool IsCalloutOffsettingEnabled
		{
			get
			{
				return (bool)GetValue(CalloutLayer.IsCalloutOffsettingEnabledProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.IsCalloutOffsettingEnabledProperty, value);
			}
		}
		#endregion // IsCalloutOffsettingEnabled

		#region ContentMemberPath

		internal const string ContentMemberPathPropertyName = "ContentMemberPath";

		/// <summary>
		/// An identifier for the <see cref="ContentMemberPath"/> property.
		/// </summary>
		public static readonly DependencyProperty ContentMemberPathProperty = DependencyProperty.Register("ContentMemberPath", typeof(string), typeof(CalloutLayer), new PropertyMetadata(null, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("ContentMemberPath", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets or sets a property path on the item of the FastItemsSource  property (if a 
		/// FastItemsSource is set) or on the item in the Series.ItemsSource 
		/// (if using legacy ItemsSource) to retrieve the content for the callout.
		/// </summary>
		[WidgetDefaultString("null")]
		[XamTwoWayProperty(true)]
		public string ContentMemberPath
		{
			get
			{
				return (string)GetValue(CalloutLayer.ContentMemberPathProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.ContentMemberPathProperty, value);
			}
		}
		#endregion // ContentMemberPath

		internal const string ContentColumnPropertyName = "ContentColumn";
		private IFastItemColumn<object> _contentColumn = null;
		/// <summary>
		/// Gets the FastItemColumn for the Content.
		/// </summary>
		protected internal IFastItemColumn<object> ContentColumn
		{
			get
			{
				return this._contentColumn;
			}
			set
			{
				if (this._contentColumn != value)
				{
					IFastItemColumn<object> oldValue = this._contentColumn;
					this._contentColumn = value;
					this.RaisePropertyChanged(CalloutLayer.ContentColumnPropertyName, oldValue, this._contentColumn);
				}
			}
		}

		private void Callout_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only position changes matter. The set check keeps a callout from queuing more than
			// once between prepares.
			if (e.PropertyName == "XValue" || e.PropertyName == "YValue")
			{
				CalloutAnnotationWrapper wrapper = ((CalloutAnnotation)sender).Wrapper;
				if (!this._repositionedCalloutsSet.Contains(wrapper))
				{
					this._repositionedCallouts.Add(wrapper);
					RenderSeries(false);
				}
			}
		}

		/// <summary>
		/// Creates a new instance of the <see cref="CalloutLayerView"/> class.
		/// </summary>
		/// <returns>A new CalloutLayerView instance.</returns>
		/// <seealso cref="CalloutLayerView"/>
		protected override SeriesView CreateView()
		{
			return new CalloutLayerView(this);
		}

		/// <summary>
		/// Called when the view is created.
		/// </summary>
		/// <param name="view">The view.</param>
		/// <seealso cref="CalloutLayerView"/>
		protected internal override void OnViewCreated(SeriesView view)
		{
			base.OnViewCreated(view);
            this.CalloutView = (CalloutLayerView)view;
		}

		/// <summary>
		/// Gets the current callout view.
		/// </summary>
		/// <returns>The callout view.</returns>
		[TSSuppressSynthesizedInitializer]
		protected CalloutLayerView CalloutView { get; set; }

		#region TargetSeries

		internal const string TargetSeriesPropertyName = "TargetSeries";

		/// <summary>
		/// An identifier for the <see cref="TargetSeries"/> property.
		/// </summary>
		public static readonly DependencyProperty TargetSeriesProperty = DependencyProperty.Register("TargetSeries", typeof(Series), typeof(CalloutLayer), new PropertyMetadata(null, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("TargetSeries", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets or sets the series that this CalloutLayer is targeting.
		/// </summary>
		[JAVASuppressWidgetMember]
		[WFSuppressWidgetMember]
		[JsonAPITreatAsRef]
		public Series TargetSeries
		{
			get
			{
				return (Series)GetValue(CalloutLayer.TargetSeriesProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.TargetSeriesProperty, value);
			}
		}
		#endregion // TargetSeries

		#region CollisionChannel

		internal const string CollisionChannelPropertyName = "CollisionChannel";

		/// <summary>
		/// An identifier for the <see cref="CollisionChannel"/> property.
		/// </summary>
		public static readonly DependencyProperty CollisionChannelProperty = DependencyProperty.Register("CollisionChannel", typeof(string), typeof(CalloutLayer), new PropertyMetadata(null, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("CollisionChannel", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets or sets the name of the collision space this CalloutLayer shares with
		/// other CalloutLayers.
		/// </summary>
		[JAVASuppressWidgetMember]
		[WFSuppressWidgetMember]
		public string CollisionChannel
		{
			get
			{
				return (string)GetValue(CalloutLayer.CollisionChannelProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.CollisionChannelProperty, value);
			}
		}
		#endregion // CollisionChannel

		#region IsAutoCalloutBehaviorEnabled

		internal const string IsAutoCalloutBehaviorEnabledPropertyName = "IsAutoCalloutBehaviorEnabled";

		/// <summary>
		/// An identifier for the <see cref="IsAutoCalloutBehaviorEnabled"/> property.
		/// </summary>
		public static readonly DependencyProperty IsAutoCalloutBehaviorEnabledProperty = DependencyProperty.Register("IsAutoCalloutBehaviorEnabled", typeof(bool), typeof(CalloutLayer), new PropertyMetadata(false, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("IsAutoCalloutBehaviorEnabled", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets/sets a value indicating whether Auto-Callout behavior is enabled.
		/// </summary>
		/// <remarks>
		/// Turn on this property to have the callout layer automatically place callouts
		/// on the visible points of interest of the series.
		/// </remarks>
		[WidgetDefaultBoolean(false)]
		public bool IsAutoCalloutBehaviorEnabled
		{
			get
			{
				return (bool)GetValue(CalloutLayer.IsAutoCalloutBehaviorEnabledProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.IsAutoCalloutBehaviorEnabledProperty, value);
			}
		}
		#endregion // IsAutoCalloutBehaviorEnabled

		#region UseValueForAutoCalloutLabels

		internal const string UseValueForAutoCalloutLabelsPropertyName = "UseValueForAutoCalloutLabels";

		/// <summary>
		/// An identifier for the <see cref="UseValueForAutoCalloutLabels"/> property.
		/// </summary>
		public static readonly DependencyProperty UseValueForAutoCalloutLabelsProperty = DependencyProperty.Register("UseValueForAutoCalloutLabels", typeof(bool), typeof(CalloutLayer), new PropertyMetadata((bool)true, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("UseValueForAutoCalloutLabels", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets/sets a value indicating whether or not the label should appear on AutoPlaced Callouts
		/// </summary>
		/// <remarks>
		/// Set this property to false if you wish to hide labels for auto-callout points and instead
		/// have them use another info display mode. 
		/// </remarks>
		[WidgetDefaultBoolean(true)]
		public bool UseValueForAutoCalloutLabels
		{
			get
			{
				return (bool)GetValue(CalloutLayer.UseValueForAutoCalloutLabelsProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.UseValueForAutoCalloutLabelsProperty, value);
			}
		}
		#endregion // UseValueForAutoCalloutLabels

		#region IsCustomCalloutStyleEnabled

		internal const string IsCustomCalloutStyleEnabledPropertyName = "IsCustomCalloutStyleEnabled";

		/// <summary>
		/// An identifier for the <see cref="IsCustomCalloutStyleEnabled"/> property.
		/// </summary>
		public static readonly DependencyProperty IsCustomCalloutStyleEnabledProperty = DependencyProperty.Register("IsCustomCalloutStyleEnabled", typeof(bool), typeof(CalloutLayer), new PropertyMetadata(false, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("IsCustomCalloutStyleEnabled", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets/sets a value indicating whether custom callout styling is enabled.
		/// </summary>
		/// <remarks>
		/// Turn on this property to have the callout graph use custom styling for individual callouts.
		/// </remarks>
		[WidgetDefaultBoolean(false)]
		public bool IsCustomCalloutStyleEnabled
		{
			get
			{
				return (bool)GetValue(CalloutLayer.IsCustomCalloutStyleEnabledProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.IsCustomCalloutStyleEnabledProperty, value);
			}
		}
		#endregion // IsCustomCalloutStyleEnabled

		#region AutoCalloutLabelPrecision

		internal const string AutoCalloutLabelPrecisionPropertyName = "AutoCalloutLabelPrecision";

		/// <summary>
		/// An identifier for the <see cref="AutoCalloutLabelPrecision"/> property.
		/// </summary>
		public static readonly DependencyProperty AutoCalloutLabelPrecisionProperty = DependencyProperty.Register("AutoCalloutLabelPrecision", typeof(int), typeof(CalloutLayer), new PropertyMetadata((int)5, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("AutoCalloutLabelPrecision", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets/sets the double precision used for the label within the Auto-Callout behavior.
		/// </summary>
		/// <remarks>
		/// This property is used for the AutoCalloutBehavior to determine the number of decimal
		/// places to display for generated callout labels. The default value is 5.
		/// </remarks>
		[WidgetDefaultNumber(5)]
		public int AutoCalloutLabelPrecision
		{
			get
			{
				return (int)GetValue(CalloutLayer.AutoCalloutLabelPrecisionProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.AutoCalloutLabelPrecisionProperty, value);
			}
		}
		#endregion // AutoCalloutLabelPrecision

		#region CalloutTextColor

		internal const string CalloutTextColorPropertyName = "CalloutTextColor";

		/// <summary>
		/// An identifier for the <see cref="CalloutTextColor"/> property.
		/// </summary>
		public static readonly DependencyProperty CalloutTextColorProperty = DependencyProperty.Register("CalloutTextColor", typeof(Brush), typeof(CalloutLayer), new PropertyMetadata(null, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("CalloutTextColor", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets or sets the callout text brush 
		/// </summary>
		public Brush CalloutTextColor
		{
			get
			{
				return (Brush)GetValue(CalloutLayer.CalloutTextColorProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.CalloutTextColorProperty, value);
			}
		}

		#endregion // CalloutTextColor

		#region CalloutBackground

		internal const string CalloutBackgroundPropertyName = "CalloutBackground";

		/// <summary>
		/// An identifier for the <see cref="CalloutBackground"/> property.
		/// </summary>
		public static readonly DependencyProperty CalloutBackgroundProperty = DependencyProperty.Register("CalloutBackground", typeof(Brush), typeof(CalloutLayer), new PropertyMetadata(null, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("CalloutBackground", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets or sets the callout background brush. 
		/// </summary>
		public Brush CalloutBackground
		{
			get
			{
				return (Brush)GetValue(CalloutLayer.CalloutBackgroundProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.CalloutBackgroundProperty, value);
			}
		}

		#endregion // CalloutBackground

		#region CalloutInterpolatedValuePrecision

		internal const string CalloutInterpolatedValuePrecisionPropertyName = "CalloutInterpolatedValuePrecision";

		/// <summary>
		/// An identifier for the <see cref="CalloutInterpolatedValuePrecision"/> property.
		/// </summary>
		public static readonly DependencyProperty CalloutInterpolatedValuePrecisionProperty = DependencyProperty.Register("CalloutInterpolatedValuePrecision", typeof(int), typeof(CalloutLayer), new PropertyMetadata((int)-1, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("CalloutInterpolatedValuePrecision", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets/sets the precision used for interpolated values.
		/// </summary>
		/// <remarks>
		/// The default value is -1.
		/// </remarks>
		public int CalloutInterpolatedValuePrecision
		{
			get
			{
				return (int)GetValue(CalloutLayer.CalloutInterpolatedValuePrecisionProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.CalloutInterpolatedValuePrecisionProperty, value);
			}
		}
		#endregion // CalloutInterpolatedValuePrecision

		#region CalloutOutline

		internal const string CalloutOutlinePropertyName = "CalloutOutline";

		/// <summary>
		/// An identifier for the <see cref="CalloutOutline"/> property.
		/// </summary>
		public static readonly DependencyProperty CalloutOutlineProperty = DependencyProperty.Register("CalloutOutline", typeof(Brush), typeof(CalloutLayer), new PropertyMetadata(null, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("CalloutOutline", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets or sets the callout outline brush 
		/// </summary>
		public Brush CalloutOutline
		{
			get
			{
				return (Brush)GetValue(CalloutLayer.CalloutOutlineProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.CalloutOutlineProperty, value);
			}
		}

		#endregion // CalloutOutline

		#region CalloutLeaderBrush

		internal const string CalloutLeaderBrushPropertyName = "CalloutLeaderBrush";

		/// <summary>
		/// An identifier for the <see cref="CalloutLeaderBrush"/> property.
		/// </summary>
		public static readonly DependencyProperty CalloutLeaderBrushProperty = DependencyProperty.Register("CalloutLeaderBrush", typeof(Brush), typeof(CalloutLayer), new PropertyMetadata(null, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("CalloutLeaderBrush", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets or sets the callout leader brush.
		/// </summary>
		public Brush CalloutLeaderBrush
		{
			get
			{
				return (Brush)GetValue(CalloutLayer.CalloutLeaderBrushProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.CalloutLeaderBrushProperty, value);
			}
		}

		#endregion // CalloutLeaderBrush

		#region CalloutPaddingLeft

		internal const string CalloutPaddingLeftPropertyName = "CalloutPaddingLeft";

		/// <summary>
		/// An identifier for the <see cref="CalloutPaddingLeft"/> property.
		/// </summary>
		public static readonly DependencyProperty CalloutPaddingLeftProperty = DependencyProperty.Register("CalloutPaddingLeft", typeof(double), typeof(CalloutLayer), new PropertyMetadata(double.NaN, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { (sender as CalloutLayer).RaisePropertyChanged("CalloutPaddingLeft", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets or sets the left padding of the callouts.
		/// </summary>
		[WidgetDefaultNumber(double.NaN)]
		public double CalloutPaddingLeft
		{
			get
			{
				return (double)GetValue(CalloutLayer.CalloutPaddingLeftProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.CalloutPaddingLeftProperty, value);
			}
		}

		#endregion // CalloutPaddingLeft

		#region CalloutPaddingTop

		internal const string CalloutPaddingTopPropertyName = "CalloutPaddingTop";

		/// <summary>
		/// An identifier for the <see cref="CalloutPaddingTop"/> property.
		/// </summary>
		public static readonly DependencyProperty CalloutPaddingTopProperty = DependencyProperty.Register("CalloutPaddingTop", typeof(double), typeof(CalloutLayer), new PropertyMetadata(double.NaN, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { (sender as CalloutLayer).RaisePropertyChanged("CalloutPaddingTop", e.OldValue, e.NewValue); }));

		/// <summary>
		/// Gets or sets the top padding of the callouts.
		/// </summary>
		[WidgetDefaultNumber(double.NaN)]
		public double CalloutPaddingTop
		{
			get
			{
				return (double)GetValue(CalloutLayer.CalloutPaddingTopProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.CalloutPaddingTopProperty, value);
			}
		}

		#endregion // CalloutPaddingTop

		#region CalloutPaddingRight

		internal const string CalloutPaddingRightPropertyName = "CalloutPaddingRight";

		/// <summary>
		/// An identifier for the <see cref="CalloutPaddingRight"/> property.
		/// </summary>
		public static readonly DependencyProperty CalloutPaddingRightProperty = DependencyProperty.Register("CalloutPaddingRight", typeof(double), typeof(CalloutLayer), new PropertyMetadata(double.NaN, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { (sender as CalloutLayer).RaisePropertyChanged("CalloutPaddingRight", e.OldValue, e.NewValue); }));

		/// <summary>
		/// Gets or sets the right padding of the callouts.
		/// </summary>
		[WidgetDefaultNumber(double.NaN)]
		public double CalloutPaddingRight
		{
			get
			{
				return (double)GetValue(CalloutLayer.CalloutPaddingRightProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.CalloutPaddingRightProperty, value);
			}
		}

		#endregion // CalloutPaddingRight

		#region CalloutPaddingBottom

		internal const string CalloutPaddingBottomPropertyName = "CalloutPaddingBottom";

		/// <summary>
		/// An identifier for the <see cref="CalloutPaddingBottom"/> property.
		/// </summary>
		public static readonly DependencyProperty CalloutPaddingBottomProperty = DependencyProperty.Register("CalloutPaddingBottom", typeof(double), typeof(CalloutLayer), new PropertyMetadata(double.NaN, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { (sender as CalloutLayer).RaisePropertyChanged("CalloutPaddingBottom", e.OldValue, e.NewValue); }));

		/// <summary>
		/// Gets or sets the bottom padding of the callouts.
		/// </summary>
		[WidgetDefaultNumber(double.NaN)]
		public double CalloutPaddingBottom
		{
			get
			{
				return (double)GetValue(CalloutLayer.CalloutPaddingBottomProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.CalloutPaddingBottomProperty, value);
			}
		}

		#endregion // CalloutPaddingBottom

		/// <summary>
		/// Gets the callout padding made from the left, top, right and bottom padding properties.
		/// </summary>
		[SuppressWidgetMember]
		public Thickness CalloutPadding { get { return new Thickness(this.CalloutPaddingLeft, this.CalloutPaddingTop, this.CalloutPaddingRight, this.CalloutPaddingBottom); } }

		#region CalloutCollisionMode

		internal const string CalloutCollisionModePropertyName = "CalloutCollisionMode";

		/// <summary>
		/// An identifier for the <see cref="CalloutCollisionMode"/> property.
		/// </summary>
		public static readonly DependencyProperty CalloutCollisionModeProperty = DependencyProperty.Register("CalloutCollisionMode", typeof(CalloutCollisionMode), typeof(CalloutLayer), new PropertyMetadata(CalloutCollisionMode.GreedyCenterOfMass, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("CalloutCollisionMode", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets/sets the mode used to collide the labels in the CalloutLayer
		/// </summary>
		public CalloutCollisionMode CalloutCollisionMode
		{
			get
			{
				return (CalloutCollisionMode)GetValue(CalloutLayer.CalloutCollisionModeProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.CalloutCollisionModeProperty, value);
			}
		}
		#endregion // CalloutCollisionMode

		#region CalloutPositionPadding

		internal const string CalloutPositionPaddingPropertyName = "CalloutPositionPadding";

		/// <summary>
		/// An identifier for the <see cref="CalloutPositionPadding"/> property.
		/// </summary>
		public static readonly DependencyProperty CalloutPositionPaddingProperty = DependencyProperty.Register("CalloutPositionPadding", typeof(double), typeof(CalloutLayer), new PropertyMetadata((double)10.0, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("CalloutPositionPadding", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets or sets the padding used when positioning callout labels.
		/// </summary>
		public double CalloutPositionPadding
		{
			get
			{
				return (double)GetValue(CalloutLayer.CalloutPositionPaddingProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.CalloutPositionPaddingProperty, value);
			}
		}
		#endregion // CalloutPositionPadding

		#region CalloutStrokeThickness

		internal const string CalloutStrokeThicknessPropertyName = "CalloutStrokeThickness";

		/// <summary>
		/// An identifier for the <see cref="CalloutStrokeThickness"/> property.
		/// </summary>
		public static readonly DependencyProperty CalloutStrokeThicknessProperty = DependencyProperty.Register("CalloutStrokeThickness", typeof(double), typeof(CalloutLayer), new PropertyMetadata(double.NaN, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("CalloutStrokeThickness", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets or sets the callout border thickness.
		/// </summary>
		public double CalloutStrokeThickness
		{
			get
			{
				return (double)GetValue(CalloutLayer.CalloutStrokeThicknessProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.CalloutStrokeThicknessProperty, value);
			}
		}

		#endregion // CalloutStrokeThickness

		#region TextStyle

		internal const string TextStylePropertyName = "TextStyle";

		/// <summary>
		/// An identifier for the <see cref="TextStyle"/> property.
		/// </summary>
		public static readonly DependencyProperty TextStyleProperty = DependencyProperty.Register("TextStyle", typeof(FontInfo), typeof(CalloutLayer), new PropertyMetadata(null, delegate(DependencyObject sender, DependencyPropertyChangedEventArgs e) { ((CalloutLayer)sender).RaisePropertyChanged("TextStyle", e.OldValue, e.NewValue); }));

        /// <summary>
		/// Gets or sets the default font attributes for text elements.
		/// </summary>
		[WidgetFontProperty("Label", "label", "Verdana", 11.0, false, false)]
		public FontInfo TextStyle
		{
			get
			{
				return (FontInfo)GetValue(CalloutLayer.TextStyleProperty);
			}
			set
			{
				this.SetValue(CalloutLayer.TextStyleProperty, value);
			}
		}
		#endregion // TextStyle

		internal FontInfo FontInfo
		{
			get
			{
				return this.TextStyle;
			}
		}
		#endregion // Dependency Properties

		#region Constructor

		/// <summary>
		/// Creates a new instance of the <see cref="CalloutLayer"/> class.
		/// </summary>
		/// <seealso cref="CalloutLayer"/>
		public CalloutLayer()
		{
			// Callouts from bound data use item indexes as X when no X path is set.
			UseIndex = true;

			CalloutLayerFrame frame1 = new CalloutLayerFrame();
			CalloutLayerFrame frame2 = new CalloutLayerFrame();
			CalloutLayerFrame frame3 = new CalloutLayerFrame();

			this.PreviousFrame = frame1;
			this.CurrentFrame = frame2;
			this.TransitionFrame = frame3;

			DefaultStyleKey = typeof(CalloutLayer);
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets a value indicating whether this series has data pertinent to normal axis range.
		/// </summary>
		/// <param name="series">Series on which to base the decision.</param>
		/// <returns>A value indicating whether this series .</returns>
		protected override bool IsSeriesValid(Series series)
		{
			if (!base.IsSeriesValid(series))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Gets or sets the viewport used when the callouts were last prepared.
		/// </summary>
		internal Rect CalloutsViewport
		{
			get
			{
				return this._calloutsViewport;
			}
			set
			{
				this._calloutsViewport = value;
			}
		}
		#endregion // Properties

		#region Private Methods

		internal override bool ShouldAnimate(bool animate)
		{
			// Animation is always disabled, so the frames are never interpolated.
			return false;
		}

        /// <summary>
        /// A reset of the user callouts drops every bound wrapper and asks for a render without
        /// animation.
        /// </summary>
        private void _callouts_CollectionResetting(object sender, EventArgs e)
		{
			this._userCallouts.Clear();
			RenderSeries(false);
		}

		/// <summary>
		/// Overridable method so inheritors may programmatically update the resources of this object in response to the dirtying of its bound data source.
		/// </summary>
		/// <param name="action">The action for which this notification was raised.</param>
		/// <param name="position">The position at which the data update occurred.</param>
		/// <param name="count">The number of items added.</param>
		/// <param name="propertyName">The column which was updated (if the action was update).</param>
		protected override void DataUpdatedOverride(FastItemsSourceEventAction action, int position, int count, string propertyName)
		{
			base.DataUpdatedOverride(action, position, count, propertyName);
			Dictionary<string, Series> map = this.GetSeriesMap();
			switch (action)
			{
				case FastItemsSourceEventAction.Change:
					this.UpdateCallout(position, map);
					break;
				case FastItemsSourceEventAction.Insert:
					// Each inserted item gets a new wrapper at the same index, so _userCallouts
					// stays parallel to the data source positions that UpdateCallout indexes.
					for (int i = position; i < position + count; i++)
					{
						CalloutAnnotation callout = new CalloutAnnotation();
						CalloutAnnotationWrapper wrapper = new CalloutAnnotationWrapper();
						wrapper.Callout = callout;
						wrapper.Callout.Series = this.TargetSeries;
						this._userCallouts.Insert(i, wrapper);
						this.UpdateCallout(i, map);
					}
					break;
				case FastItemsSourceEventAction.Remove:
					// Removal mirrors the source range so that indices keep matching. Wrappers
					// removed here leave _currentCallouts on the next prepare.
					this._userCallouts.RemoveRange(position, count);
					break;
				case FastItemsSourceEventAction.Replace:
					for (int i = position; i < position + count; i++)
					{
						this.UpdateCallout(i, map);
					}
					break;
				case FastItemsSourceEventAction.Reset:
					this._userCallouts.Clear();
                    for (int i = 0; i < this.FastItemsSource.Count; i++)
					{
						CalloutAnnotation callout = new CalloutAnnotation();
						CalloutAnnotationWrapper wrapper = new CalloutAnnotationWrapper();
						wrapper.Callout = callout;
						wrapper.Callout.Series = this.TargetSeries;
						this._userCallouts.Add(wrapper);
						this.UpdateCallout(i, map);
					}
					break;
			}
			// Every data change re-renders with animation requested, although ShouldAnimate always
			// returns false for this layer.
			RenderSeries(true);
		}

		private Dictionary<string, Series> GetSeriesMap()
		{
			Dictionary<string, Series> map = new Dictionary<string, Series>();
			if (this.SeriesViewer != null)
			{
				for (int i = 0; i < this.SeriesViewer.Series.Count; i++)
				{
					Series s = this.SeriesViewer.Series[i];
					// Series are mapped by name, and only the first series with a given name is
					// kept. Unnamed series cannot be chosen by SeriesName.
					if (s.Name != null)
					{
						if (!map.ContainsKey(s.Name))
						{
							map.Add(s.Name, s);
						}
					}
				}
			}
			return map;
		}

		private void UpdateCallout(int position, Dictionary<string, Series> seriesMap)
		{
			// Bound callouts need both Y and label columns. Without either, the callout at this
			// position is left unchanged.
			if (this.YColumn == null || this.LabelColumn == null)
			{
				return;
			}
			// Without an X column the item index serves as X, which fits category axes.
			object x = position;
			if (this.XColumn != null)
			{
				x = this.XColumn[position];
			}
			object y = this.YColumn[position];
			object label = this.LabelColumn[position];
			CalloutAnnotationWrapper wrapper = this._userCallouts[position];

            wrapper.Callout.XValue = x;
            wrapper.Callout.YValue = y;
			wrapper.Callout.Text = label != null ? label.ToString() : "";
			if (this.KeyColumn != null)
			{
				wrapper.Callout.Key = this.KeyColumn[position];
			}
			if (this.ContentColumn != null)
			{
				wrapper.Callout.Content = this.ContentColumn[position];
			}
			else
			{
				// Without a content column the whole data item becomes the callout content.
				wrapper.Callout.Content = this.FastItemsSource[position];
			}
			if (this.CalloutSeriesSelecting != null)
			{
				CalloutSeriesSelectingEventArgs args = new CalloutSeriesSelectingEventArgs();
				args.XValue = x;
				args.YValue = y;
				args.Item = this.FastItemsSource[position];
				this.CalloutSeriesSelecting(this, args);
				// A Series set by the handler takes precedence over SeriesName. An unknown name
				// leaves the current series as it is.
				if (args.Series != null)
				{
					wrapper.Callout.Series = args.Series;
				}
				else if (args.SeriesName != null && seriesMap.ContainsKey(args.SeriesName))
				{
					wrapper.Callout.Series = seriesMap[args.SeriesName];
				}
			}
			UpdateCalloutVisuals(wrapper);
		}

		private void UpdateCalloutVisuals(CalloutAnnotationWrapper callout)
		{
            // A padding of 3 on all sides is used unless all four padding properties are set. A
            // single NaN side falls back to the default for every side.
            Thickness padding = new Thickness(3);
			if (double.IsNaN(this.CalloutPadding.Left) || double.IsNaN(this.CalloutPadding.Top) || double.IsNaN(this.CalloutPadding.Right) || double.IsNaN(this.CalloutPadding.Bottom))
			{
				padding = new Thickness(3);
			}
			else
			{
				padding = this.CalloutPadding;
			}

			Brush background = this.CalloutBackground != null ? this.CalloutBackground : this.CalloutView.GetDefaultCalloutBackground(callout.Callout.Series);
			Brush foreground = this.CalloutTextColor != null ? this.CalloutTextColor : this.CalloutView.GetDefaultCalloutTextColor();
			Brush outline = this.CalloutOutline != null ? this.CalloutOutline : this.CalloutView.GetDefaultCalloutOutline();
			Brush leaderBrush = this.CalloutLeaderBrush != null ? this.CalloutLeaderBrush : this.CalloutView.GetDefaultCalloutLeaderBrush(callout.Callout.Series);
			// A NaN stroke thickness means no outline. UpdateAnnotations then draws the outline
			// transparent.
			double strokeThickness = double.IsNaN(this.CalloutStrokeThickness) ? 0 : this.CalloutStrokeThickness;
			// The handler is given the resolved defaults and may replace any of them. Whatever it
			// leaves in the args is used as is.
			if (IsCustomCalloutStyleEnabled && CalloutStyleUpdating != null)
			{
				CalloutStyleUpdatingEventArgs args = new CalloutStyleUpdatingEventArgs();
				args.Item = callout.Callout.Content;
				args.XValue = callout.Callout.XValue;
				args.YValue = callout.Callout.YValue;
				args.Series = callout.Callout.Series;
				args.Background = background;
				args.TextColor = foreground;
				args.Outline = outline;
				args.LeaderBrush = leaderBrush;
				args.StrokeThickness = strokeThickness;
				this.CalloutStyleUpdating(this, args);
				background = args.Background;
				foreground = args.TextColor;
				outline = args.Outline;
				leaderBrush = args.LeaderBrush;
				strokeThickness = args.StrokeThickness;
			}

			callout.Callout.BackgroundPadding = padding;
            callout.Callout.Background = background;
			callout.Callout.TextColor = foreground;
			callout.Callout.Outline = outline;
			callout.Callout.LeaderBrush = leaderBrush;
			callout.Callout.StrokeThickness = strokeThickness;
		}

		/// <summary>
		/// Renders this layer when the series it depends on is rendered.
		/// </summary>
		/// <param name="series">The series being rendered.</param>
		/// <param name="animate">Whether the render should be animated.</param>
		protected override void OnDependentSeriesRender(Series series, bool animate)
		{
			if (this.TargetSeries == null || this.TargetSeries == series)
			{
				// Dependent series renders are skipped while content is dirty, because that
				// refresh will prepare again anyway.
				if (!this.ContentInfo.IsDirty)
				{
					RenderSeries(animate);
				}
			}
		}

		/// <summary>
		/// Prepares the frame with the currently active callouts.
		/// </summary>
		/// <param name="frame">The frame to prepare.</param>
		/// <param name="view">The view.</param>
		protected override void PrepareFrame(Frame frame, SeriesView view)
		{
			base.PrepareFrame(frame, view);
			CalloutLayerFrame f = (CalloutLayerFrame)frame;
			// Every per-callout list is cleared so that index i refers to the same callout in all
			// of them when PrepareCallouts refills them.
			f.Contents.Clear();
			f.Contexts.Clear();
			f.Callouts.Clear();
			f.CalloutBackgrounds.Clear();
			f.CalloutOutlines.Clear();
			f.CalloutLeaderBrushes.Clear();
			f.CalloutPaddingsLeft.Clear();
			f.CalloutPaddingsTop.Clear();
			f.CalloutPaddingsRight.Clear();
			f.CalloutPaddingsBottom.Clear();
			f.CalloutStrokeThicknesses.Clear();
			f.CalloutTextColors.Clear();
			f.TargetXPositions.Clear();
			f.TargetYPositions.Clear();
			f.LabelXPositions.Clear();
			f.LabelYPositions.Clear();

			List<CalloutAnnotationWrapper> activeUserCallouts = GetActiveUserCallouts();
			List<CalloutAnnotationWrapper> activeSeriesCallouts = new List<CalloutAnnotationWrapper>();
			if (this.IsAutoCalloutBehaviorEnabled)
			{
				if (IsSeriesValid(this.TargetSeries))
				{
					// Auto callouts come from the target series when it is valid, otherwise from
					// every valid series in the viewer.
					PrepareSeries(this.TargetSeries, f, activeSeriesCallouts);
				}
				else
				{
					foreach (Series s in this.SeriesViewer.Series)
					{
						if (IsSeriesValid(s))
						{
							PrepareSeries(s, f, activeSeriesCallouts);
						}
					}
				}
			}
			PrepareCallouts(f, activeUserCallouts, activeSeriesCallouts);
		}

		/// <summary>
		/// Tracks zooming so the callouts can be collided again when needed.
		/// </summary>
		/// <param name="oldWindowRect">The old window rectangle.</param>
		/// <param name="newWindowRect">The new window rectangle.</param>
		protected override void WindowRectChangedOverride(Rect oldWindowRect, Rect newWindowRect)
		{
			base.WindowRectChangedOverride(oldWindowRect, newWindowRect);
			// The change is measured against the window of the last prepare, not oldWindowRect, so
			// several small window changes between prepares add up.
			double widthChange = newWindowRect.Width - this._lastPrepareWindow.Width;
			double heightChange = newWindowRect.Height - this._lastPrepareWindow.Height;
			double change = 0;
			if (Math.Abs(widthChange) > Math.Abs(heightChange))
			{
				change = widthChange;
				// Window sizes are fractions of the full range, so multiplying by the viewport
				// size gives pixels. Example: a width change of -0.1 with a 600 px viewport is -60
				// px, which counts as zooming in.
				this._zoomPixelChange = widthChange * Viewport.Width;
			}
			else
			{
				change = heightChange;
				this._zoomPixelChange = heightChange * Viewport.Height;
			}

			// Zoom flags are set only for changes over 5 pixels, and the larger of the horizontal
			// and vertical changes decides the direction.
			if (change > 0 && this._zoomPixelChange > 5)
			{
				this._zoomedOut = true;
			}
			if (change < 0 && Math.Abs(this._zoomPixelChange) > 5)
			{
				this._zoomedIn = true;
			}
		}

		/// <summary>
		/// Tracks viewport changes so the collision manager can be resized.
		/// </summary>
		/// <param name="oldWindowRect">The old viewport rectangle.</param>
		/// <param name="newWindowRect">The new viewport rectangle.</param>
		protected override void ViewportRectChangedOverride(Rect oldWindowRect, Rect newWindowRect)
		{
			base.ViewportRectChangedOverride(oldWindowRect, newWindowRect);
			if (!oldWindowRect.Equals(newWindowRect))
			{
				this._viewportChanged = true;
			}
		}

		private void PrepareCallouts(CalloutLayerFrame f, List<CalloutAnnotationWrapper> activeUserCallouts, List<CalloutAnnotationWrapper> activeSeriesCallouts)
		{
			if (this.SeriesViewer != null)
			{
				this._lastPrepareWindow = this.SeriesViewer.ActualWindowRect;
			}

			if (Viewport.IsEmpty)
			{
				return;
			}

			this.CalloutsViewport = new Rect(this.Viewport.Left, this.Viewport.Top, this.Viewport.Width, this.Viewport.Height);

			// A layer holding a manager from another channel drops it, together with its labels
			// and pooled views, so that it can join the manager of the new channel.
			if (this._collisionManager != null && CollisionChannel != null && CollisionChannel != this._collisionManager.CollisionChannel)
			{
				DetachCollisionManager();
			}
			
			// create collision manager if needed
			if (this._collisionManager == null)
            {
				// Layers with the same non-null CollisionChannel reuse the first manager found, so
				// their labels collide in one space.
				LabelCollisionManager manager = this.GetChannelManager();
				if (manager != null)
				{
					this._collisionManager = manager;
                    this._collisionManager.LabelsMoved += new CollisionManagerLabelsMovedEventHandler(_collisionManager_LabelsMoved);
				}
				else
				{
					Rect view = GetContentViewport(View);
					LabelCollisionPlacementPositions positions = Infragistics.LabelCollisionPlacementPositions.Any;
					if (this.TargetSeries != null)
					{
						if (this.TargetSeries.IsVertical)
						{
							positions = Infragistics.LabelCollisionPlacementPositions.LeftRight;
						}
					}
					else
					{
						// if our target series is null, and the series are vertical, and we exist, then we should allow horizontal callouts only.
						bool isVertical = false;
						// Auto placement is limited to left and right only when every
						// non-annotation series is vertical. With no series at all, Any is kept.
						if (this.SeriesViewer != null && this.SeriesViewer.Series.Count > 0)
						{
							isVertical = true;
							foreach (Series s in this.SeriesViewer.Series)
							{
								if (!s.IsAnnotationLayer && !s.IsVertical)
								{
									isVertical = false;
								}
							}
						}

						if (isVertical)
						{
							positions = Infragistics.LabelCollisionPlacementPositions.LeftRight;
						}
					}
					// A manager created here takes on the channel and owner only if a channel is
					// set, so that later layers on that channel can find it through
					// GetChannelManager.
					this._collisionManager = new LabelCollisionManager(this.Viewport.Right, this.Viewport.Bottom, this.Viewport, this.CalloutView.GetExecutionContext(), this.CalloutPositionPadding, ResolveCollisionMode(), positions, ResolveAnnealingStepCount(), ResolveAnnealingMilliseconds(), this.IsCalloutOffsettingEnabled);
					if (CollisionChannel != null)
					{
						this._collisionManager.CollisionChannel = CollisionChannel;
						this._collisionManager.Owner = this;
					}
					this._collisionManager.LabelsMoved += new CollisionManagerLabelsMovedEventHandler(_collisionManager_LabelsMoved);
				}
			}

			if (this._zoomedIn)
			{
				this._zoomedIn = false;
				// we want to recompute labels, as they may have intersected before, and not intersect when zoomed in.
				if (this._collisionManager.CollisionsCount > 2)
				{
					this._needsCollision = true;
				}
			}

			if (this._zoomedOut)
			{
				this._zoomedOut = false;
				// Zoom-out triggers collision only for a pixel change above 5.
				// WindowRectChangedOverride sets _zoomedOut under the same test.
				if (this._zoomPixelChange > 5)
				{
					this._needsCollision = true;
				}
			}

			if (this._viewportChanged)
			{
				this._viewportChanged = false;
				// The manager is resized to the new viewport before collision is requested, so
				// labels are placed within the current bounds.
				this._collisionManager.Resize(Viewport.Right, Viewport.Bottom, this.Viewport);
				this._needsCollision = true;
			}

			// step 1. Remove current labels that are no longer active
			// step 2. Add new active labels or move existing active ones
			HashSet<CalloutAnnotationWrapper> priorityCallouts = new HashSet<CalloutAnnotationWrapper>();
			HashSet<CalloutAnnotationWrapper> removed = new HashSet<CalloutAnnotationWrapper>();
			List<CalloutAnnotationWrapper> _toAdd = new List<CalloutAnnotationWrapper>();
			List<CalloutAnnotationWrapper> _toRemove = new List<CalloutAnnotationWrapper>();
			HashSet<CalloutAnnotationWrapper> allValid = new HashSet<CalloutAnnotationWrapper>();

			for (int i = 0; i < activeUserCallouts.Count; i++)
			{
				allValid.Add(activeUserCallouts[i]);
			}

			for (int i = 0; i < activeSeriesCallouts.Count; i++)
			{
				allValid.Add(activeSeriesCallouts[i]);
			}

			// The next node is read before the current one may be unlinked, because
			// LinkedList.Remove leaves the removed node's Next as null.
			for (LinkedListNode<CalloutAnnotationWrapper> node = _currentCallouts.First; node != null; )
            {
				LinkedListNode<CalloutAnnotationWrapper> current = node;
				node = node.Next;
				if (!allValid.Contains(current.Value))
				{
					_toRemove.Add(current.Value);
					removed.Add(current.Value);
					// The handler is detached here and attached only where a callout first enters
					// _currentCallouts, so each tracked callout has exactly one subscription.
					current.Value.Callout.PropertyChanged -= new PropertyChangedEventHandler(Callout_PropertyChanged);
					this._currentCallouts.Remove(current);
					this._currentCalloutsMap.Remove(current.Value);
					// The label leaves the collision manager together with the list and map
					// entries. All three must stay in step, or later adds and moves act on stale
					// labels.
					this._collisionManager.RemoveLabel(current.Value.Label);
				}
			}

			for (int i = 0; i < activeUserCallouts.Count; i++)
			{
				if (!this._currentCalloutsMap.ContainsKey(activeUserCallouts[i]))
				{
					this._currentCallouts.AddLast(activeUserCallouts[i]);
					activeUserCallouts[i].Callout.PropertyChanged += new PropertyChangedEventHandler(Callout_PropertyChanged);
					this._currentCalloutsMap.Add(activeUserCallouts[i], this._currentCallouts.Last);
					_toAdd.Add(activeUserCallouts[i]);
					priorityCallouts.Add(activeUserCallouts[i]);
					this._needsCollision = true;
				}
			}

			for (int i = 0; i < activeSeriesCallouts.Count; i++)
			{
				if (!this._currentCalloutsMap.ContainsKey(activeSeriesCallouts[i]))
				{
					this._currentCallouts.AddLast(activeSeriesCallouts[i]);
					this._currentCalloutsMap.Add(activeSeriesCallouts[i], this._currentCallouts.Last);
					activeSeriesCallouts[i].Callout.PropertyChanged += new PropertyChangedEventHandler(Callout_PropertyChanged);
					_toAdd.Add(activeSeriesCallouts[i]);
					priorityCallouts.Add(activeSeriesCallouts[i]);
					this._needsCollision = true;
				}
			}
			// Moves reported through Callout_PropertyChanged since the last prepare only force a
			// new collision pass. The pending list and set are emptied here.
			if (this._repositionedCallouts.Count > 0)
			{
				this._needsCollision = true;
				this._repositionedCallouts.Clear();
				this._repositionedCalloutsSet.Clear();
			}

			for (LinkedListNode<CalloutAnnotationWrapper> node = _currentCallouts.First; node != null; node = node.Next)
            {
                QuadTreeBoundingBox qtbb = this.GetTargetBox(node.Value);
				if (qtbb == null)
				{
					// This returns, not continues, so when no series or valid axes can be found,
					// no label is moved and the frame stays empty for this pass.
					return;
				}
				// Only callouts whose target box changed are sent to the manager. A null TargetBox
				// marks a label the manager has not seen yet, so it is added instead of moved.
				if (!qtbb.Equals(node.Value.Label.TargetBox))
				{
					bool isNew = false;
					if (node.Value.Label.TargetBox == null)
					{
						isNew = true;
					}

					LabelCollisionInfo li = node.Value.Label;
					li.TargetX = qtbb.CenterX;
					li.TargetY = qtbb.CenterY;

					if (double.IsNaN(li.TargetX) || double.IsNaN(li.TargetY))
					{
						// Targets that scale to NaN are skipped before the manager sees them. Such
						// a label keeps a null TargetBox and is tried again on the next prepare.
						continue;
					}
					li.TargetHalfWidth = qtbb.HalfWidth;
					li.TargetHalfHeight = qtbb.HalfHeight;

					if (li.ActualLabelBox == null)
					{
						// An initial position is computed only once per label. Later target moves
						// leave repositioning to the manager.
						this._collisionManager.FindOptimisticPosition(li);
					}

					if (isNew)
					{
						this._collisionManager.AddLabel(li);
					}
					else
					{
						this._collisionManager.MoveTarget(li);
					}
				}
			}

			int currentCollisionCount = this._collisionManager.GetCurrentCollisionCount();
			bool hasBoundaryCollisions = this._collisionManager.HasBoundaryCollisions();
			// A collision run starts only when one was requested and there is something to
			// resolve: overlaps, or labels crossing the boundary. Otherwise the request stays
			// pending.
			if (this._needsCollision && (currentCollisionCount != 0 || hasBoundaryCollisions))
			{
				this._needsCollision = false;
				// With int.MaxValue as the baseline, the first LabelsMoved report of this run
				// always triggers a re-render. After that, only strictly fewer collisions do.
				this._currentColliding = int.MaxValue;

				
				if (CollisionChannel != null)
				{
					bool canStart = true;
					for (int i = 0; i < SeriesViewer.Series.Count; i++)
					{
						Series s =  SeriesViewer.Series[i];
						if (s.IsAnnotationLayer && s is CalloutLayer)
						{
							CalloutLayer cl = (CalloutLayer)s;
							// A shared channel starts collision only when every layer on it last
							// prepared against the same viewport as the shared manager. Otherwise
							// the run is cancelled so stale geometry is not used.
							if (cl.CollisionChannel == CollisionChannel && !cl.CalloutsViewport.Equals(this._collisionManager.Viewport))
							{
								canStart = false;
								break;
							}
						}
					}
					if (canStart)
					{
						this._collisionManager.StartCollision();
					}
					else
					{
						this._collisionManager.Cancel();
					}
				}
				else
				{
					this._collisionManager.StartCollision();
				}
				
			}

			for (LinkedListNode<CalloutAnnotationWrapper> node = _currentCallouts.First; node != null; node = node.Next)
            {
				CalloutAnnotationWrapper value = node.Value;

				f.Callouts.Add(value);
				f.CalloutBackgrounds.Add(value.Callout.Background);
				f.CalloutOutlines.Add(value.Callout.Outline);
				f.CalloutLeaderBrushes.Add(value.Callout.LeaderBrush);
				f.CalloutPaddingsLeft.Add(value.Callout.BackgroundPadding.Left);
				f.CalloutPaddingsTop.Add(value.Callout.BackgroundPadding.Top);
				f.CalloutPaddingsRight.Add(value.Callout.BackgroundPadding.Right);
				f.CalloutPaddingsBottom.Add(value.Callout.BackgroundPadding.Bottom);
				f.CalloutStrokeThicknesses.Add(value.Callout.StrokeThickness);
				f.CalloutTextColors.Add(value.Callout.TextColor);
				f.Contents.Add(value.Callout.Text);
				f.Contexts.Add(value.Callout.Content);
				LabelCollisionInfo li = value.Label;

				// Frame target positions are stored relative to the label's top-left corner, not
				// in viewport space. Example: target 100, label center 120 and half width 20 give
				// a label left of 100 and a relative target of 0.
				f.TargetXPositions.Add(li.TargetX - (li.ActualCenterX - li.LabelHalfWidth));
				f.TargetYPositions.Add(li.TargetY - (li.ActualCenterY - li.LabelHalfHeight));
				f.LabelXPositions.Add(li.ActualCenterX - li.LabelHalfWidth);
				f.LabelYPositions.Add(li.ActualCenterY - li.LabelHalfHeight);
			}
		}

		private void DetachCollisionManager()
		{
			if (this._collisionManager != null)
			{
				for (LinkedListNode<CalloutAnnotationWrapper> node = this._currentCallouts.First; node != null; node = node.Next)
				{
					LabelCollisionInfo li = node.Value.Label;
					if (li != null)
					{
						this._collisionManager.RemoveLabel(li);
					}
				}
				this._collisionManager.LabelsMoved -= new CollisionManagerLabelsMovedEventHandler(_collisionManager_LabelsMoved);
				this._collisionManager = null;
			}
			// Pooled views and tracked callouts are cleared even when no manager was attached, so
			// the next prepare adds everything anew.
			this.ClearCallouts();
		}

		private LabelCollisionManager GetChannelManager()
		{
			if (this.SeriesViewer == null)
			{
				return null;
			}

			for (int i = 0; i < this.SeriesViewer.Series.Count; i++)
            {
				Series s = this.SeriesViewer.Series[i];
				if (s.IsAnnotationLayer && s is CalloutLayer)
				{
					CalloutLayer cl = (CalloutLayer)s;

					// Only another layer with the same non-null channel and a live manager
					// qualifies. A layer never shares with itself.
					if (cl != this && cl.CollisionChannel != null && cl.CollisionChannel == this.CollisionChannel && cl._collisionManager != null)
					{
						return cl._collisionManager;
					}
				}
            }
            return null;
		}

		private int ResolveAnnealingMilliseconds()
		{
			// Fixed budget given to the collision manager for simulated annealing.
			return 20000;
		}

		private int ResolveAnnealingStepCount()
		{
			return 300;
		}

		private LabelCollisionManagerCollisionMode ResolveCollisionMode()
		{
			switch (this.CalloutCollisionMode)
			{
				// Auto resolves to GreedyCenterOfMass, the same as the default.
				case CalloutCollisionMode.Auto:
					return LabelCollisionManagerCollisionMode.GreedyCenterOfMass;
				case CalloutCollisionMode.Greedy:
					return LabelCollisionManagerCollisionMode.Greedy;
				case CalloutCollisionMode.GreedyCenterOfMass:
					return LabelCollisionManagerCollisionMode.GreedyCenterOfMass;
				case CalloutCollisionMode.SimulatedAnnealing:
					return LabelCollisionManagerCollisionMode.SimulatedAnnealing;
				default:
					return LabelCollisionManagerCollisionMode.GreedyCenterOfMass;

			}
		}

		void _collisionManager_LabelsMoved(List<LabelCollisionInfo> obj)
		{
			int collisions = this._collisionManager.GetCurrentCollisionCount();

			// Each LabelsMoved re-renders only when collisions strictly drop below the best count
			// seen in the current run, which limits redraws while the manager iterates.
			if (collisions < this._currentColliding)
			{
				this._currentColliding = collisions;
				RenderSeries(false);
			}
		}

		/// <summary>
		/// Gets the target box of a callout in viewport coordinates.
		/// </summary>
		/// <param name="value">The callout.</param>
		/// <returns>The target box, or null if it cannot be computed.</returns>
		private QuadTreeBoundingBox GetTargetBox(CalloutAnnotationWrapper value)
        {
			Series s = this.TargetSeries;
			if (value.Callout.Series != null)
			{
				s = value.Callout.Series;
			}
			if (s == null)
			{
				// With no target or callout series, the first non-annotation series in the viewer
				// supplies the axes.
				for(int i = 0; i < this.SeriesViewer.Series.Count; i ++)
				{
					Series temp = this.SeriesViewer.Series[i];
					if (!temp.IsAnnotationLayer)
					{
						s = temp;
						break;
					}
				}
			}

			if (s == null)
			{
				return null;
			}

			Axis[] axes = s.GetAxes();
			double referenceValue = s.GetReferenceValue();
			Axis xAxis = null;
			Axis yAxis = null;

			for (int i = 0; i < axes.Length; i++)
			{
				if (axes[i].IsVertical)
				{
					yAxis = axes[i];
				}
				else
				{
					xAxis = axes[i];
				}
			}

			// A series without both a horizontal and a vertical axis gives no target box, and its
			// callout is never shown.
			if (xAxis == null || yAxis == null)
			{
				return null;
			}

			if (!xAxis.IsValid() || !yAxis.IsValid())
			{
				return null;
			}

			double xOffset = 0;
			double yOffset = 0;

			if (xAxis.IsCategory)
			{
				if (((CategoryAxisBase)xAxis).CategoryMode != CategoryMode.Mode0)
				{
					if (s.IsFinancial)
					{
						xOffset = ((IHasCategoryAxis)s).GetOffsetValue();
					}
					else if (s.IsCategory)
					{
						xOffset = ((IHasCategoryAxis)s).GetOffsetValue();
					}
				}
			}
			if (yAxis.IsCategory)
			{
				if (((CategoryAxisBase)yAxis).CategoryMode != CategoryMode.Mode0)
				{
					if (s.IsCategory)
					{
						yOffset = ((IHasCategoryAxis)s).GetOffsetValue();
					}
				}
			}

			ScalerParams xParams = new ScalerParams(this.SeriesViewer.ActualWindowRect, xAxis.ViewportRect, xAxis.IsInverted, xAxis.GetCurrentEffectiveViewport());
			xParams.ReferenceValue = referenceValue;
			ScalerParams yParams = new ScalerParams(this.SeriesViewer.ActualWindowRect, yAxis.ViewportRect, yAxis.IsInverted, yAxis.GetCurrentEffectiveViewport());
			yParams.ReferenceValue = referenceValue;

			// DateTime values are scaled by their ticks, and the category offset shifts targets to
			// the category center when the mode is not Mode0.
			double x = xAxis.GetScaledValue(ConvertToDouble(value.Callout.XValue), xParams) + xOffset;
			double y = yAxis.GetScaledValue(ConvertToDouble(value.Callout.YValue), yParams) + yOffset;
			
			// The target is a fixed 6×6 box, twice the 3-pixel half sizes, around the scaled
			// point.
			QuadTreeBoundingBox target = new QuadTreeBoundingBox() { CenterX = x, CenterY = y, HalfWidth = METRIC_TARGET_WIDTH, HalfHeight = METRIC_TARGET_HEIGHT, Data = value.Callout };
            return target;
        }

        private double ConvertToDouble(object x)
		{
			if (x is DateTime)
			{
				return ((DateTime)x).Ticks;
			}
			return System.Convert.ToDouble(x);
		}

		private List<CalloutAnnotationWrapper> GetActiveUserCallouts()
		{
			var list = new List<CalloutAnnotationWrapper>();
			for (int i = 0; i < this._userCallouts.Count; i ++)
			{
				CalloutAnnotationWrapper cohort = this._userCallouts[i];
				// Bound items with null or empty label text never produce a callout.
				if (!string.IsNullOrEmpty(cohort.Callout.Text))
				{
					if (cohort.Label == null)
					{
						LabelCollisionInfo li = new LabelCollisionInfo();
						cohort.Label = li;
						// Label size is measured once, when the label info is created. Later text
						// changes do not resize it here.
						Size size = this.CalloutView.GetSizeForContent(ResolveContent(cohort), cohort.Callout.BackgroundPadding);
						li.LabelHalfHeight = size.Height / 2;
						li.LabelHalfWidth = size.Width / 2;
					}
					
					QuadTreeBoundingBox qtbb = this.GetTargetBox(cohort);
					if (qtbb != null && qtbb.CenterX >= this.Viewport.Left && qtbb.CenterX <= this.Viewport.Right && qtbb.CenterY >= this.Viewport.Top && qtbb.CenterY <= this.Viewport.Bottom)
					{
						list.Add(cohort);
					}
				}
			}
			return list;
		}

		private object ResolveContent(CalloutAnnotationWrapper calloutAnnotationWrapper)
		{
			object content = calloutAnnotationWrapper.Callout.Text;
			return content;
		}

		/// <summary>
		/// Requests that the content of the callouts be resolved again.
		/// </summary>
		public void InvalidateCalloutContent()
		{
			// Repeated requests before the next prepare lead to one render. PrepareSeries consumes
			// the flag.
			if (!this._mustInvalidateContent)
			{
				this._mustInvalidateContent = true;
				RenderSeries(true);
			}
		}

		private void PrepareSeries(Series series, CalloutLayerFrame f, List<CalloutAnnotationWrapper> activeSeriesCallouts)
		{
			if (series.GetVisiblePointsOfInterest(_points, this.UseValueForAutoCalloutLabels, this.AutoCalloutLabelPrecision))
			{
				List<SeriesPointOfInterest> list = this._points;
				for (int i = 0; i < _points.Count; i ++)
				{
					SeriesPointOfInterest point = list[i];
					// Points without a bound item use their DataContext as the item, so the key
					// and content still identify the point.
					object item = point.DataContext.Item == null ? point.DataContext : point.DataContext.Item;
					Series dataSeries = series;
					CalloutKey key = new CalloutKey(item, dataSeries);
					CalloutAnnotationWrapper annotation = new CalloutAnnotationWrapper();
					CalloutAnnotation callout = new CalloutAnnotation();
					annotation.Callout = callout;
					callout.Key = key;
					bool updateVisual = false;
					bool getLabel = false;
					// The content-invalidation flag is consumed by the first point only. Only that
					// point has getLabel set, so only it skips the label and content events when
					// new.
					if (this._mustInvalidateContent)
					{
						this._mustInvalidateContent = false;
						getLabel = true;
					}
					// Lookup uses a throwaway wrapper keyed by (item, series). This relies on
					// wrapper equality going through the callout key, so an existing wrapper keeps
					// its label and collision state.
					if (this._currentCalloutsMap.ContainsKey(annotation))
					{
						annotation = this._currentCalloutsMap[annotation].Value;
						callout = annotation.Callout;
					}
					else
					{
						if (!getLabel)
						{
							updateVisual = true;
						}
					}
					object oldX = callout.XValue;
					object oldY = callout.YValue;
					// Values are written only when they change numerically. This keeps XValue or
					// YValue change notifications, which request a new collision pass, from firing
					// on every prepare.
					if (ConvertToDouble(oldX) != ConvertToDouble(point.XValue))
					{
                        callout.XValue = point.XValue;
					}
					if (ConvertToDouble(oldY) != ConvertToDouble(point.YValue))
					{
                        callout.YValue = point.YValue;
					}
					callout.Series = series;
					// The label event runs only for new callouts. Existing callouts, and new ones
					// when no handler is attached, take the point's label when it has one.
					if (updateVisual && this.CalloutLabelUpdating != null)
					{
						CalloutLabelUpdatingEventArgs args = new CalloutLabelUpdatingEventArgs();
						args.XValue = callout.XValue;
						args.YValue = callout.YValue;
						args.Item = item;
						this.CalloutLabelUpdating(this, args);
						if (args.Label != null && !args.Label.Equals(annotation.Callout.Text))
						{
							object label = args.Label;
							annotation.Callout.Text = label != null ? label.ToString() : "";
						}
					}
					else
					{
						// this will either come from the legacy data source or the FastItemSource
						// it is set to null by default if not updating, and disabled, just use the point.
						if (point.Label != null)
						{
							callout.Text = point.Label;
						}
					}

					// Points with no label text get no callout and are never marked active.
					if (callout.Text != null)
					{
						if (updateVisual)
						{
							if (this.CalloutContentUpdating != null)
							{
								// this will only happen if the callout is new, and if the callout hasn't been changed before.
								CalloutContentUpdatingEventArgs args = new CalloutContentUpdatingEventArgs();
								args.XValue = callout.XValue;
								args.YValue = callout.YValue;
								args.Item = item;
								args.Content = item;
								this.CalloutContentUpdating(this, args);
								if (args.Content != null && args.Content != annotation.Callout.Content)
								{
									annotation.Callout.Content = args.Content;
								}
							}
							else
							{
								if (item != null && item != annotation.Callout.Content)
								{
									annotation.Callout.Content = item;
								}
							}
						}
						if (updateVisual)
						{
							this.UpdateCalloutVisuals(annotation);
						}

						if (annotation.Label == null)
						{
							LabelCollisionInfo li = new LabelCollisionInfo();
							annotation.Label = li;
							Size size = this.CalloutView.GetSizeForContent(ResolveContent(annotation), callout.BackgroundPadding);
							li.LabelHalfHeight = size.Height / 2;
							li.LabelHalfWidth = size.Width / 2;
						}
						QuadTreeBoundingBox qtbb = this.GetTargetBox(annotation);
						// Only targets inside the viewport, edges included, become active. The
						// rest are dropped from the current list on the next prepare pass.
						if (qtbb != null && qtbb.CenterX >= this.Viewport.Left && qtbb.CenterX <= this.Viewport.Right && qtbb.CenterY >= this.Viewport.Top && qtbb.CenterY <= this.Viewport.Bottom)
						{
							activeSeriesCallouts.Add(annotation);
						}
					}
				}
			}
		}

		protected override SeriesHitTestMode GetResolvedHitTestMode()
		{
			return SeriesHitTestMode.Computational;
		}

		public override DataContext GetHitDataContext(Point position, bool isFinger)
		{
			if (this._collisionManager == null)
			{
				return null;
			}

			// Hits are tested against the manager's label boxes. Layers sharing a channel share
			// one manager.
			LabelCollisionInfo li = this._collisionManager.TestHit(position, isFinger);

			if (li == null)
			{
				return null;
			}

			return (DataContext)li.Data;
		}

		public override bool TestHit(Point position, bool isFinger)
		{
			if (this._collisionManager == null)
			{
				return false;
			}
			return this._collisionManager.TestHit(position, isFinger) != null;
		}

		/// <summary>
		/// Occurs when before content refresh.
		/// </summary>
		protected internal override void OnBeforeContentRefresh()
		{
			base.OnBeforeContentRefresh();
            // Callouts are rebuilt from the bound columns at most once per dirtying, and only when
            // a refresh is due.
            if (this.ContentInfo.IsDirty || AnimationActive())
            {
                if (this._calloutsDirty)
                {
                    this._calloutsDirty = false;
                    this.EnsureCallouts();
                }

                if (AnimationActive())
                {
                    UpdateAnnotations((CalloutLayerFrame)this.TransitionFrame, false);
                }
                else
                {
                    UpdateAnnotations((CalloutLayerFrame)this.CurrentFrame, false);
                }
            }
		}

		protected void UpdateAnnotations(CalloutLayerFrame frame, bool forceAxisUpdate)
		{
			// first, update existing and new ones...
			int i = 0;
			HashSet<CalloutAnnotationWrapper> valids = new HashSet<CalloutAnnotationWrapper>();
			for (i = 0; i < frame.Contents.Count; i++)
			{
				// NaN targets are left out of valids, so their pooled views are removed below.
				if (double.IsNaN(frame.TargetXPositions[i]) || double.IsNaN(frame.TargetYPositions[i]))
				{
					continue;
				}
				CalloutAnnotationWrapper ca = (CalloutAnnotationWrapper)frame.Callouts[i];
				// Indexing the pool is expected to create or reuse the view for this wrapper.
				// Wrappers not used in this pass are returned to the pool afterwards.
				CalloutView annView = this.CalloutView.CalloutPool[ca];
				valids.Add((CalloutAnnotationWrapper)frame.Callouts[i]);
				if (annView.Content != frame.Contents[i])
				{
					annView.Content = frame.Contents[i];
					// The view is measured again only when its content object changes.
					annView.GetSize();
				}
				annView.CalloutStrokeThickness = frame.CalloutStrokeThicknesses[i];
				annView.CalloutBackground = frame.CalloutBackgrounds[i];
				annView.CalloutTextColor = frame.CalloutTextColors[i];
				// A zero or negative stroke thickness draws the outline transparent, whatever
				// brush was resolved.
				annView.CalloutOutline = annView.CalloutStrokeThickness > 0 ? frame.CalloutOutlines[i] : this.View.GetTransparentBrush();
				annView.CalloutLeaderBrush = frame.CalloutLeaderBrushes[i];
				annView.CalloutPadding = new Thickness(frame.CalloutPaddingsLeft[i], frame.CalloutPaddingsTop[i], frame.CalloutPaddingsRight[i], frame.CalloutPaddingsBottom[i]);
				this.CalloutView.SetCalloutPosition(annView, Math.Min(frame.LabelXPositions[i], frame.LabelXPositions[i] + frame.TargetXPositions[i]), Math.Min(frame.LabelYPositions[i], frame.LabelYPositions[i] + frame.TargetYPositions[i]));
				this.CalloutView.UpdateContext(annView, ca, frame.Contexts[i]);
				annView.TargetPoint = new Point(frame.TargetXPositions[i], frame.TargetYPositions[i]);
			}
			// now we need to remove the ones that are no longer used.
			List<CalloutAnnotationWrapper> lostAnnotations = new List<CalloutAnnotationWrapper>();
			foreach (CalloutAnnotationWrapper key in this.CalloutView.CalloutPool.ActiveKeys)
			{
				if (!valids.Contains(key))
				{
					lostAnnotations.Add(key);
				}
			}
			for (i = 0; i < lostAnnotations.Count; i++)
			{
				this.CalloutView.CalloutPool.Remove(lostAnnotations[i]);
			}
		}

		protected override void RenderFrame(Frame frame, SeriesView view)
		{
			base.RenderFrame(frame, view);
			// check to see if we are in a transition
			if (AnimationActive())
			{
				UpdateAnnotations((CalloutLayerFrame)this.TransitionFrame, true);
			}
			else
			{
				UpdateAnnotations((CalloutLayerFrame)this.CurrentFrame, false);
			}
		}

		protected override bool RequiresPrepare()
		{
			return true;
		}

		/// <summary>
		/// Reacts to changes of the layer's properties.
		/// </summary>
		/// <param name="sender">The sender of the change.</param>
		/// <param name="propertyName">The name of the changed property.</param>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		protected override void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
		{
			base.PropertyUpdatedOverride(sender, propertyName, oldValue, newValue);
			switch (propertyName)
			{
				case TextStylePropertyName:
					this._fontInfo = null;
					RenderSeries(true);
					break;
				case TargetSeriesPropertyName:
					RenderSeries(true);
					break;
				case CollisionChannelPropertyName:
					RenderSeries(true);
					break;
				case SeriesViewerPropertyName:
					// The viewer's animation events are moved from the old viewer to the new one.
					// Leaving the viewer drops the collision manager and callouts.
					if (oldValue != null)
					{
						((SeriesViewer)oldValue).SeriesAnimating -= new SeriesAnimatingEventHandler(SeriesAnimating);
					}
					if (newValue != null)
					{
						((SeriesViewer)newValue).SeriesAnimating += new SeriesAnimatingEventHandler(SeriesAnimating);
					}
					if (newValue == null)
					{
						DetachCollisionManager();
					}
					break;
				case IsAutoCalloutBehaviorEnabledPropertyName:
				case IsCalloutOffsettingEnabledPropertyName:
				case CalloutBackgroundPropertyName:
				case CalloutOutlinePropertyName:
				case CalloutLeaderBrushPropertyName:
				case CalloutPaddingLeftPropertyName:
				case CalloutPaddingTopPropertyName:
				case CalloutPaddingRightPropertyName:
				case CalloutPaddingBottomPropertyName:
				case CalloutStrokeThicknessPropertyName:
				case CalloutTextColorPropertyName:
					DirtyCallouts();
					break;
				case LabelMemberPathPropertyName:
					if (this.FastItemsSource != null)
					{
						this.FastItemsSource.DeregisterColumn(this.LabelColumn);
						this.LabelColumn = RegisterObjectColumn(this.LabelMemberPath);
					}
					break;
				case LabelColumnPropertyName:
					DirtyCallouts();
					break;
				case ContentMemberPathPropertyName:
					if (this.FastItemsSource != null)
					{
						this.FastItemsSource.DeregisterColumn(this.ContentColumn);
						this.ContentColumn = RegisterObjectColumn(this.ContentMemberPath);
					}
					break;
				case ContentColumnPropertyName:
					DirtyCallouts();
					break;
				case XMemberPathPropertyName:
					if (this.FastItemsSource != null)
					{
						this.FastItemsSource.DeregisterColumn(this.XColumn);
						// An empty X path clears the X column, so index-based X is used again.
						this.XColumn = !string.IsNullOrEmpty(this.XMemberPath) ? RegisterObjectColumn(this.XMemberPath) : null;
					}
					break;
				case XColumnPropertyName:
					DirtyCallouts();
					break;
				case YMemberPathPropertyName:
					if (this.FastItemsSource != null)
					{
						this.FastItemsSource.DeregisterColumn(this.YColumn);
						this.YColumn = RegisterObjectColumn(this.YMemberPath);
					}
					break;
				case YColumnPropertyName:
					DirtyCallouts();
					break;
				case KeyMemberPathPropertyName:
					if (this.FastItemsSource != null)
					{
						this.FastItemsSource.DeregisterColumn(this.KeyColumn);
						this.KeyColumn = RegisterObjectColumn(this.KeyMemberPath);
					}
					break;
				case KeyColumnPropertyName:
					DirtyCallouts();
					break;
				case FastItemsSourcePropertyName:
					// Columns from the old source are released and the bound callouts discarded
					// before columns are registered on the new source.
					IFastItemsSource oldSource = oldValue as IFastItemsSource;
					if (oldSource != null)
					{
						oldSource.DeregisterColumn(this.LabelColumn);
						oldSource.DeregisterColumn(this.ContentColumn);
						oldSource.DeregisterColumn(this.XColumn);
						oldSource.DeregisterColumn(this.YColumn);
						oldSource.DeregisterColumn(this.KeyColumn);
						this.LabelColumn = null;
						this.ContentColumn = null;
						this.XColumn = null;
						this.YColumn = null;
						this.KeyColumn = null;
						this._userCallouts.Clear();
					}
					if (newValue is IFastItemsSource)
					{
						this.LabelColumn = RegisterObjectColumn(this.LabelMemberPath);
						this.ContentColumn = RegisterObjectColumn(this.ContentMemberPath);
						if (!string.IsNullOrEmpty(this.XMemberPath))
						{
							this.XColumn = RegisterObjectColumn(this.XMemberPath);
						}
						this.YColumn = RegisterObjectColumn(this.YMemberPath);
						this.KeyColumn = RegisterObjectColumn(this.KeyMemberPath);
					}
					DirtyCallouts();
					break;
			}
		}

		private void SeriesAnimating(Series s)
		{
			if (s.IsAnnotationLayer)
			{
				return;
			}
			// Only non-annotation series that this layer follows trigger a re-render, and only in
			// auto mode, where points move with the animation.
			if (s == this.TargetSeries || this.TargetSeries == null)
			{
				if (this.IsAutoCalloutBehaviorEnabled)
				{
					RenderSeries(false);
				}
			}
		}

		private void DirtyCallouts()
		{
			// Repeated dirtying before the next refresh leads to a single render request.
			if (!this._calloutsDirty)
			{
				this._calloutsDirty = true;
				RenderSeries(false);
			}
		}

		private void ClearCallouts()
		{
			this.CalloutView.CalloutPool.Clear();
			this._currentCallouts.Clear();
			this._currentCalloutsMap.Clear();
		}

		private void EnsureCallouts()
		{
			// Without bound Y and label columns, only the styling of the tracked callouts is
			// refreshed.
			if (this.YColumn == null || this.LabelColumn == null)
			{
				for (LinkedListNode<CalloutAnnotationWrapper> node = this._currentCallouts.First; node != null; node = node.Next)
				{
					UpdateCalloutVisuals(node.Value);
				}
				return;
			}
			// make sure we have as many as we have
			// make sure their values match
			Dictionary<string, Series> map = this.GetSeriesMap();

			for (int i = 0; i < this.YColumn.Count; i ++)
			{
				CalloutAnnotationWrapper wrapper;
				// Missing wrappers are added at the end. The list does not shrink here when the
				// columns get shorter.
				if (this._userCallouts.Count <= i)
				{
					CalloutAnnotation callout = new CalloutAnnotation();
					wrapper = new CalloutAnnotationWrapper();
					wrapper.Callout = callout;
					wrapper.Callout.Series = this.TargetSeries;
					this._userCallouts.Add(wrapper);
				}
				else
				{
					wrapper = this._userCallouts[i];
				}
				UpdateCallout(i, map);
			}
		}
		#endregion
	}
}
