/*
 * Hosts a doughnut chart inside an Android View. All chart state and behavior live in an
 * implementation object, and this class forwards its properties, methods and events to it. Every
 * constructor stores the implementation through CtorImpl and then runs OnCreateImplementation,
 * which builds the event proxy and the SkiaSharp rendering proxy and hands the latter to the
 * implementation. Touch events then go to the event proxy, and size and draw callbacks go to the
 * rendering proxy. Implementation change notifications come back through
 * OnImplementation_PropertyChanged, which re-raises them under the view's own names.
 */
namespace Infragistics.Controls.Charts
{
	using System;
	using System.ComponentModel;
	using global::System.Text;
	using System.Collections.ObjectModel;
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
	
	
	
	
	
	
	
	
	public class DoughnutChartView : global::Android.Views.View, Infragistics.Core.Controls.Charts.ILegendOwner, Infragistics.Portable.Runtime.IWidgetExternalObject, System.ComponentModel.INotifyPropertyChanged
	{
		
		internal readonly Infragistics.Controls.Charts.Implementation.XamDoughnutChart _implementation;
		/// <summary>
		/// Holds the SelectedStyle object this view currently listens to, so that its Fill,
		/// Opacity, Stroke and StrokeThickness changes can be re-raised as SelectedSlice property
		/// changes; only SyncFlattenedSelectedStyle writes it.
		/// </summary>
		private Infragistics.Portable.Components.UI.Style _flattenedSelectedStyle;
		
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DoughnutChartView"/> class.
		/// </summary>
		public DoughnutChartView(global::Android.Content.Context context)
			: this(new Infragistics.Controls.Charts.Implementation.XamDoughnutChart(), context)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DoughnutChartView"/> class.
		/// </summary>
		public DoughnutChartView(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs)
			: base(context, attrs)
		{
			// CreateImplementationInstance is virtual, so a subclass override runs here, before
			// the subclass's own constructor body.
			this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
			OnCreateImplementation();
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DoughnutChartView"/> class.
		/// </summary>
		public DoughnutChartView(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
			this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
			OnCreateImplementation();
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DoughnutChartView"/> class.
		/// </summary>
		public DoughnutChartView(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr, int defStyleRes)
			: base(context, attrs, defStyleAttr, defStyleRes)
		{
			this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
			OnCreateImplementation();
		}
		
		/// <summary>
		/// The single-argument public constructor uses this overload and passes a fresh
		/// XamDoughnutChart directly, without calling CreateImplementationInstance.
		/// </summary>
		internal DoughnutChartView(Infragistics.Controls.Charts.Implementation.XamDoughnutChart impl, global::Android.Content.Context context) : base(context)
		{
			this.CtorImpl(ref this._implementation, impl);
			OnCreateImplementation();
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DoughnutChartView"/> class.
		/// </summary>
		protected DoughnutChartView(System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			// The Xamarin.Android runtime uses this constructor to wrap an existing Java peer; it
			// still builds a fresh implementation and fresh proxies.
			this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
		
		OnCreateImplementation();
		}
		
		/// <summary>
		/// Runs once, before the type is first used, so the registration comes before any chart is
		/// created.
		/// </summary>
		static DoughnutChartView()
		{
			DataChartExternalObjectRegistration.Init();
		}
		
	
		#region ActualPixelScalingRatio
		
		/// <summary>
		/// Gets the actual PixelScalingRatio.
		/// </summary>

		public double ActualPixelScalingRatio
		{
			get
			{
				return this.Implementation.ActualPixelScalingRatio;
			}
		}
		#endregion // ActualPixelScalingRatio
		
		#region AllowSliceExplosion
		
		/// <summary>
		/// Gets/sets whether slice objects are allowed to be exploded.
		/// </summary>

		public bool AllowSliceExplosion
		{
			get
			{
				return this.Implementation.AllowSliceExplosion;
			}

			set
			{
				this.Implementation.AllowSliceExplosion = value;
			}
		}
		#endregion // AllowSliceExplosion
		
		#region AllowSliceSelection
		
		/// <summary>
		/// Gets/sets whether slice objects are allowed to be selected.
		/// </summary>

		public bool AllowSliceSelection
		{
			get
			{
				return this.Implementation.AllowSliceSelection;
			}

			set
			{
				this.Implementation.AllowSliceSelection = value;
			}
		}
		#endregion // AllowSliceSelection
		internal Infragistics.Controls.Charts.Implementation.XamDoughnutChart Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		
		#region InnerExtent
		
		/// <summary>
		/// Gets/sets the size of the center hole relative to the the size of the outer extent of the slices.
		/// </summary>

		public double InnerExtent
		{
			get
			{
				return this.Implementation.InnerExtent;
			}

			set
			{
				this.Implementation.InnerExtent = value;
			}
		}
		#endregion // InnerExtent
		
		#region IsSurfaceInteractionDisabled
		
		/// <summary>
		/// Gets/sets the flag that indicates whether the interaction with the surface of the control is disabled or enabled.  If <c>true</c> than instead of the zooming or panning it is possible to select the slices of the pie chart by dragging.
		/// </summary>

		public bool IsSurfaceInteractionDisabled
		{
			get
			{
				return this.Implementation.IsSurfaceInteractionDisabled;
			}

			set
			{
				this.Implementation.IsSurfaceInteractionDisabled = value;
			}
		}
		#endregion // IsSurfaceInteractionDisabled
		object global::Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
		
		#region PixelScalingRatio
		
		/// <summary>
		/// Gets/sets the Pixel Scaling Ratio applied to the GPU rendering of this Chart View.
		/// </summary>

		public double PixelScalingRatio
		{
			get
			{
				return this.Implementation.PixelScalingRatio;
			}

			set
			{
				this.Implementation.PixelScalingRatio = value;
			}
		}
		#endregion // PixelScalingRatio

		/// <summary>
		/// Reads return null when no SelectedStyle exists, while writes go through
		/// LazySelectedStyle; in both directions APIConverter converts between the public and
		/// implementation brush types.
		/// </summary>
		public Infragistics.Core.Graphics.Brush SelectedSliceFill
		{
			get
			{
				var propVal = (this.Implementation.SelectedStyle != null) ? this.Implementation.SelectedStyle.Fill : null;
				var retConv = propVal != null ? propVal : null;

				return Infragistics.Core.APIConverter.Convert(retConv);
			}
			set
			{	
				this.Implementation.LazySelectedStyle.Fill = Infragistics.Core.APIConverter.Convert(value);
			}
		}
		public double SelectedSliceOpacity
		{
			get
			{
				// NaN, not zero, reports that no SelectedStyle is set.
				var retConv = (this.Implementation.SelectedStyle != null) ? this.Implementation.SelectedStyle.Opacity : double.NaN;

				return retConv;
			}
			set
			{	
				this.Implementation.LazySelectedStyle.Opacity = value;
			}
		}
		public Infragistics.Core.Graphics.Brush SelectedSliceStroke
		{
			get
			{
				var propVal = (this.Implementation.SelectedStyle != null) ? this.Implementation.SelectedStyle.Stroke : default(global::Infragistics.Portable.Graphics.Media.Brush);
				var retConv = (propVal != null) ? propVal : default(global::Infragistics.Portable.Graphics.Media.Brush);

				return Infragistics.Core.APIConverter.Convert(retConv);
			}
			set
			{	
				this.Implementation.LazySelectedStyle.Stroke = Infragistics.Core.APIConverter.Convert(value);
			}
		}
		public double SelectedSliceStrokeThickness
		{
			get
			{
				// The implementation keeps the thickness in pixels. The getter converts it back to
				// dip and the setter converts dip to pixels, so a value written in dip reads back
				// in dip. With no SelectedStyle, NaN goes through the conversion.
				var retConv = AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, (this.Implementation.SelectedStyle != null) ? this.Implementation.SelectedStyle.StrokeThickness : double.NaN);

				return retConv;
			}
			set
			{
				this.Implementation.LazySelectedStyle.StrokeThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
			}
		}
		/// <summary>
		/// Lets the caller state the unit, whereas the property setter always treats its value as
		/// dip; reading it back through the property still yields dip.
		/// </summary>
		public void SetSelectedSliceStrokeThickness(Android.Util.ComplexUnitType unit, double value)
		{
			this.Implementation.LazySelectedStyle.StrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		
		#region Series
		
		/// <summary>
		/// Gets the Collection of <see cref="RingSeries"/> to be charted.
		/// </summary>

		public RingSeriesCollection Series
		{
			get
			{
				return (global::Infragistics.Controls.Charts.RingSeriesCollection)global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Series);
			}
		}
		#endregion // Series
		/// <summary>
		/// Supplies the implementation for the attribute-set and JNI constructors; a subclass can
		/// override it to supply a derived XamDoughnutChart.
		/// </summary>
		internal virtual Infragistics.Controls.Charts.Implementation.XamDoughnutChart CreateImplementationInstance()
		{
			return new Infragistics.Controls.Charts.Implementation.XamDoughnutChart();
		}
		
		/// <summary>
		/// Takes the field by reference because _implementation is readonly and can only be written
		/// from a constructor; every caller is a constructor, so passing it by ref is allowed
		/// there.
		/// </summary>
		private void CtorImpl(ref Implementation.XamDoughnutChart implMember, Implementation.XamDoughnutChart implValue)
		{
			implMember = implValue;
			implMember.ExternalObject = this;
			// Hooks whatever SelectedStyle the new implementation already has, so the flattened
			// properties raise notifications from the start.
			this.SyncFlattenedSelectedStyle(false);
			var npc = (System.ComponentModel.INotifyPropertyChanged)_implementation;
			// Routes every implementation change notification into
			// OnImplementation_PropertyChanged.
			if (npc != null) npc.PropertyChanged += OnImplementation_PropertyChangedImpl;
		}
		
		/// <summary>
		/// Gets the last visual data as a serialized string.
		/// </summary>

		public string ExportSerializedVisualData()
		{
			return this.Implementation.ExportSerializedVisualData();
		}

		
		/// <summary>
		/// Gets the last visual data as a class hierarchy.
		/// </summary>

		public Infragistics.Portable.Charts.VisualData.DoughnutChartVisualData ExportVisualData()
		{
			return this.Implementation.ExportVisualData();
		}

		
		/// <summary>
		/// Used to force a refresh of the surface content.
		/// </summary>

		public void Flush()
		{
			this.Implementation.Flush();
		}
		
		/// <summary>
		/// Gets a <see cref="Infragistics.Core.Point"/> containing the coordinates of the X and Y midpoints of the concentric circle surface.
		/// </summary>

		public Infragistics.Core.Point GetCenterCoordinates()
		{
			return Infragistics.Core.APIConverter.Convert(this.Implementation.GetCenterCoordinates());
		}
		
		/// <summary>
		/// Gets the radius of the center hole of the XamDoughnutChart. A number greater than 0 indicates the radius in scene coordinates. A number less than or equal to 0 may indicate an error condition.
		/// </summary>

		public double GetHoleRadius()
		{
			return this.Implementation.GetHoleRadius();
		}
		
		private void OnCreateImplementation()
		{
			// base.OnDraw paints this background before the proxy renders over it.
			this.SetBackgroundColor(Android.Graphics.Color.White);
			
			// The conversions slot is static and shared: only a chart created while it is empty
			// installs the default, and a value set earlier is kept.
			if (Infragistics.Controls.Charts.Implementation.DataContextExternalConversions.Implementation == null)
				Infragistics.Controls.Charts.Implementation.DataContextExternalConversions.Implementation = new DefaultChartExternalConversions();
			
			// The event proxy must exist before the rendering proxy, whose constructor receives
			// it.
			this.EventProxy = new AndroidEventProxy(this);
			
			var settings = new Infragistics.Portable.NoTrialComponentSettings();
			
			this.Proxy = new SkiaSharpAndroidComponentProxy(this.EventProxy, this, settings);
			
			// This step comes last so the implementation receives a fully built proxy as its
			// container.
			this._implementation.ProvideContainer(this.Proxy);
		}
		
		private void OnImplementation_PropertyChangedImpl(object sender, PropertyChangedEventArgs e)
		{
			this.OnImplementation_PropertyChanged(e.PropertyName);
		}
		/// <summary>
		/// Virtual so subclasses can forward more names; names not listed here raise nothing.
		/// </summary>
		internal virtual void OnImplementation_PropertyChanged(string propertyName)
		{
			// A null or empty name means every property may have changed, so the style hook is
			// refreshed and listeners also get an empty name.
			if (string.IsNullOrEmpty(propertyName))
			{
				this.SyncFlattenedSelectedStyle(false);
				this.OnPropertyChanged("");
			}
			else
			{
				switch (propertyName)
				{
					// When the style is replaced, the hooked object is swapped and all four
					// flattened properties are reported, since each may now read differently.
					case "SelectedStyle":
					
				this.SyncFlattenedSelectedStyle(false);
				this.OnPropertyChanged("SelectedSliceFill");
				this.OnPropertyChanged("SelectedSliceStroke");
				this.OnPropertyChanged("SelectedSliceStrokeThickness");
				this.OnPropertyChanged("SelectedSliceOpacity");
				break;
					case "ActualPixelScalingRatio":
					case "AllowSliceExplosion":
					case "AllowSliceSelection":
					case "InnerExtent":
					case "IsSurfaceInteractionDisabled":
					case "PixelScalingRatio":
					// These names match the view's own property names, so they are passed on
					// unchanged.
					case "Series":
					
				this.OnPropertyChanged(propertyName);
				break;
				}
			}
		}
		
		/// <summary>
		/// Raises the <see cref="PropertyChanged"/> event.
		/// </summary>

		protected virtual void OnPropertyChanged(string propertyName)
		{
			// With no subscribers the event field is null and nothing is raised.
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		
		/// <summary>
		/// Maps a property name on the hooked style to the view's flattened name; for example, a
		/// Fill change raises SelectedSliceFill. Other style properties are ignored.
		/// </summary>
		private void OnFlattenedSelectedStylePropChanged(object sender, PropertyChangedEventArgs e)
		{
	switch (e.PropertyName)
	{
		case "Fill":
			
		this.OnPropertyChanged("SelectedSliceFill");
		break;
		case "Opacity":
			
		this.OnPropertyChanged("SelectedSliceOpacity");
		break;
		case "Stroke":
			
		this.OnPropertyChanged("SelectedSliceStroke");
		break;
		case "StrokeThickness":
			
		this.OnPropertyChanged("SelectedSliceStrokeThickness");
		break;}
		}
		
		/// <summary>
		/// Moves the listener from the previously hooked style to the current SelectedStyle, or to
		/// no style when forceUnhook is true. Every call shown passes false.
		/// </summary>
		private void SyncFlattenedSelectedStyle(bool forceUnhook)
		{
			var lastFlattened = this._flattenedSelectedStyle;
			var currSource = forceUnhook ? null : this.Implementation.SelectedStyle;
			// The same reference means the listener is already in place; returning here avoids a
			// second subscription, which would raise each change twice.
			if (lastFlattened == currSource)
				return;
			
			// The old style is unsubscribed first, so a replaced style no longer drives this
			// view's notifications.
			var currFlattenedNPC = lastFlattened as System.ComponentModel.INotifyPropertyChanged;
			if (currFlattenedNPC != null)
				currFlattenedNPC.PropertyChanged -= OnFlattenedSelectedStylePropChanged;
			
			this._flattenedSelectedStyle = currSource;
			
			var npcCurrSource = currSource as System.ComponentModel.INotifyPropertyChanged;
			if (npcCurrSource != null)
				npcCurrSource.PropertyChanged += OnFlattenedSelectedStylePropChanged;
		}
		
		private void OnHoleDimensionsChanged(object sender, Infragistics.Controls.Charts.Implementation.HoleDimensionsChangedEventArgs e)
		{
			// Converts the implementation's arguments to their public wrapper before raising the
			// public event.
			this.OnHoleDimensionsChanged((HoleDimensionsChangedEventArgs)global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
		}
		protected virtual void OnHoleDimensionsChanged(HoleDimensionsChangedEventArgs e)
		{
			// Copying the delegate to a local keeps a concurrent removal from nulling it between
			// the check and the call.
			var eh = this._holeDimensionsChanged;
			if (eh != null) eh(this, e);
		}
		private HoleDimensionsChangedEventHandler _holeDimensionsChanged;
		public event HoleDimensionsChangedEventHandler HoleDimensionsChanged
		{
			add
			{
				// The view subscribes to the implementation only when the first handler arrives,
				// and the remove accessor unsubscribes only when the last one leaves, so at most
				// one forwarding subscription exists.
				var wasNull = this._holeDimensionsChanged == null;

				this._holeDimensionsChanged += value;

				if (this._holeDimensionsChanged != null && wasNull)
				{
					this.Implementation.HoleDimensionsChanged += OnHoleDimensionsChanged;
				}
				// The implementation is told on every add and every remove, even when other
				// handlers were already attached.
				this.Implementation.OnEventChanged("HoleDimensionsChanged");
			}
			remove
			{
				var wasNotNull = this._holeDimensionsChanged != null;

				this._holeDimensionsChanged -= value;

				if (this._holeDimensionsChanged == null && wasNotNull)
				{
					this.Implementation.HoleDimensionsChanged -= OnHoleDimensionsChanged;
				}
				this.Implementation.OnEventChanged("HoleDimensionsChanged");
			}
		}
		
		/// <summary>
		/// Notifies that value of the property has been changed.
		/// </summary>

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Uses the same forwarding scheme as HoleDimensionsChanged: the implementation's
		/// SliceClick is hooked only while the public event has handlers.
		/// </summary>
		private void OnSliceClick(object sender, Infragistics.Controls.Charts.Implementation.SliceClickEventArgs e)
		{
			this.OnSliceClick((SliceClickEventArgs)global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
		}
		protected virtual void OnSliceClick(SliceClickEventArgs e)
		{
			var eh = this._sliceClick;
			if (eh != null) eh(this, e);
		}
		private SliceClickEventHandler _sliceClick;
		public event SliceClickEventHandler SliceClick
		{
			add
			{
				var wasNull = this._sliceClick == null;

				this._sliceClick += value;

				if (this._sliceClick != null && wasNull)
				{
					this.Implementation.SliceClick += OnSliceClick;
				}
				this.Implementation.OnEventChanged("SliceClick");
			}
			remove
			{
				var wasNotNull = this._sliceClick != null;

				this._sliceClick -= value;

				if (this._sliceClick == null && wasNotNull)
				{
					this.Implementation.SliceClick -= OnSliceClick;
				}
				this.Implementation.OnEventChanged("SliceClick");
			}
		}
	
  public string Name
  {
    get
    {
      return this.Implementation.Name;
    }
    set
    {
      this.Implementation.Name = value;
    }
  }
		private SkiaSharpAndroidComponentProxy Proxy
		{
			get;
			set;
		}
		internal AndroidEventProxy EventProxy
		{
			get;
			private set;
		}
		
		/// <summary>
		/// Returning true when either side handled the event keeps Android delivering the rest of
		/// the gesture to this view.
		/// </summary>
		public override bool OnTouchEvent(MotionEvent e)
		{
			// Both the proxy and the base view see every event, whatever either one returns.
			var proxyHandled = this.EventProxy.OnTouchEvent(e);
			return (base.OnTouchEvent(e) || proxyHandled);
		}
		
		protected override int SuggestedMinimumHeight
		{
			get
			{
				// DeviceUtils.ToPixelUnits converts 200 before it is used as the minimum height in
				// pixels.
				return (int)Infragistics.Portable.DeviceUtils.ToPixelUnits(200);
			}
		}
		
		protected override int SuggestedMinimumWidth
		{
			get
			{
				return (int)Infragistics.Portable.DeviceUtils.ToPixelUnits(200);
			}
		}
	
		protected override void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
			// ResolveSize follows the parent's spec. EXACTLY returns the spec size, AT_MOST
			// returns the smaller of the two, and UNSPECIFIED returns the minimum. For example,
			// with an AT_MOST limit of 150 pixels and a converted minimum of 400, the width is
			// 150.
			var measuredWidth = ResolveSize(this.SuggestedMinimumWidth, widthMeasureSpec);
			var measuredHeight = ResolveSize(this.SuggestedMinimumHeight, heightMeasureSpec);
			// Replaces whatever base.OnMeasure recorded; Android requires a measured dimension to
			// be set before OnMeasure returns.
			this.SetMeasuredDimension(measuredWidth, measuredHeight);
		}
		
		protected override void OnDraw(Canvas canvas)
		{
			base.OnDraw(canvas);
			// The proxy paints the chart onto the canvas after the base has drawn the background.
			this.Proxy.OnRender(canvas);
			
		}
		
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			// The null check and reset make a second Dispose call skip the proxy.
			if (this.Proxy != null)
			{
				this.Proxy.Dispose();
				this.Proxy = null;
			}
		}
		
		protected override void OnSizeChanged (int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged(w, h, oldw, oldh);
			this.Proxy.OnResize(w, h);
		}
	}
}
