using System;
using global::Android.App;
using global::Android.Content;
using global::Android.OS;
using global::Android.Runtime;
using global::Android.Util;
using global::Android.Views;
using global::Android.Widget;
using global::Java.Lang;
using InfragisticsAPIConverter = Infragistics.Core.APIConverter;
using InfragisticsGraphics = Infragistics.Core.Graphics;
using AndroidRt = Infragistics.Core;
using InfragisticsRt = Infragistics.Core;
using System.ComponentModel;
using Infragistics.Portable.Runtime;
using System.Collections;
using Infragistics.Core.Controls.Charts;
namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Use this class as the base for representing series displayed inside the XamDataChart control.
	/// </summary>
	public abstract class Series : ILegendSeries, ILegendOwner, IWidgetExternalObject, INotifyPropertyChanged
	{
		#region Constructor and Destructor

		/// <summary>
		/// The engine object this wrapper forwards to. It is set once in the constructor and never
		/// replaced.
		/// </summary>
		internal readonly Infragistics.Controls.Charts.Implementation.Series _implementation;

		internal Series(Infragistics.Controls.Charts.Implementation.Series impl)
		{
			this._implementation = impl;
			// Back-reference from the engine object to this wrapper. It is set before any handler
			// or delegate is installed, so anything the engine triggers from then on can reach the
			// wrapper.
			impl.ExternalObject = this;

			// have to do this here, rather than in the code gen region,
			// because the code gen prevents us from having base methods get called
			// and I want both the code gen property handling AND platform property handling to happen.
			var ipc = _implementation as INotifyPropertyChanged;
			// An engine object that does not implement INotifyPropertyChanged is not subscribed.
			// PropertyChanged then never fires from engine-side changes.
			if (ipc != null)
				ipc.PropertyChanged += OnImplementation_PropertyChangedImpl;

			// Runs last, so the delegate it installs can rely on the back-reference and the
			// property subscription already being in place.
			this.OnCreateImplementation();
		}

		/// <summary>
		/// A static constructor runs once, before the first instance is created or any static
		/// member is used. The registration is therefore in place before any wrapper is built.
		/// </summary>
		static Series()
		{
			DataChartExternalObjectRegistration.Init();
		}

		#endregion

		#region Implementation property

		/// <summary>
		/// Same object as _implementation. All forwarding in this class goes through this property.
		/// </summary>
		internal Infragistics.Controls.Charts.Implementation.Series Implementation
		{
			get { return this._implementation; }
		}
		#endregion

		#region IInfragisticsInternalObject implementation
		/// <summary>
		/// Exposes the wrapped engine object through IWidgetExternalObject.
		/// </summary>
		object IWidgetExternalObject.InternalObject
		{
			get { return this.Implementation; }
		}
		#endregion

		#region SetResolution

		/// <summary>
		/// Sets the IgDataChart resolution to the given value.
		/// For now this means how detailed the series hit-testing should be.
		/// </summary>
		///<param name="unit">The unit in which the resolution is expressed.</param>
		///<param name="value">The resolution value in the specified units.</param>
		public void SetResolution(ComplexUnitType unit, double value)
		{
			// The engine holds Resolution in pixels, so the given unit is converted here. The
			// Resolution property reads it back in dips. A value set in any unit other than dips
			// therefore comes back converted, not as passed.
			this.Implementation.Resolution = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		#endregion

		#region SetThickness

		/// <summary>
		/// Sets the series thickness to the given value in the specified unit.
		/// For now this applies to the line series and affects the thickness of the line. 
		/// </summary>
		///<param name="unit">The unit in which the series thickness is expressed.</param>
		///<param name="value">The value to set the series thickness to in the specified units.</param>
		public void SetThickness(ComplexUnitType unit, double value)
		{
			// The engine holds Thickness in pixels. The Thickness property reads it back in dips,
			// so a value set in another unit comes back converted.
			this.Implementation.Thickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		#endregion

		#region Name
		/// <summary>
		/// Specifies the name of the series.
		/// </summary>
		public string Name
		{
			get
			{
				// The engine object must derive from FrameworkElement, or both accessors throw
				// InvalidCastException.
				return ((Infragistics.Portable.Components.UI.FrameworkElement)this.Implementation).Name;
			}
			set
			{
				((Infragistics.Portable.Components.UI.FrameworkElement)this.Implementation).Name = value;
			}
		}

		#endregion

		#region Cache

		/// <summary>
		/// Backing list for ChartToolTipUpdating. While it is null, AttachTooltipAdapter attaches
		/// nothing.
		/// </summary>
		ChartToolTipUpdatingEventHandler _chartToolTipUpdating;

		#endregion

		#region AttachTooltipAdapter

		private void AttachTooltipAdapter(Infragistics.Controls.Charts.Implementation.SeriesViewer sv)
		{
			// Attaching needs three things at once: a handler on ChartToolTipUpdating, a viewer to
			// take the context from, and no tooltip already on the series. A tooltip set by the
			// caller, or one attached earlier, is never replaced here. This runs both when a
			// handler is added and when the viewer applies platform settings, so a handler added
			// before the series joins a viewer is still wired once it does.
			if (_chartToolTipUpdating == null || sv == null || this.Implementation.ToolTip != null)
				return;

			// Unhook the previous adapter first, so a stale adapter can no longer forward into
			// OnChartToolTipUpdating and raise the event twice for one tooltip.
			if (_adapter != null)
			{
				_adapter.ChartTooltipUpdating -= OnChartToolTipUpdating;
			}

			var adapter = new ChartToolTipAdapter(this);
			adapter.ChartTooltipUpdating += OnChartToolTipUpdating;
			// The context comes from the viewer's external object, which must be a
			// BaseSeriesViewerView. Otherwise the cast or the Context access throws.
			var content = new ChartToolTipContent(adapter, ((BaseSeriesViewerView)sv.ExternalObject).Context);

			this.Implementation.ToolTip = content;
			// Recorded only after the tooltip is set. This is the adapter the next attach unhooks.
			_adapter = adapter;
		}
		#endregion

		#region OnCreateImplementation

		private void OnCreateImplementation()
		{
			// this is the mechanism causing implementation-specific code to be called when an implementation is attached to the external object.
			this.Implementation.EnsurePlatformSettings = (Infragistics.Controls.Charts.Implementation.SeriesViewer sv) =>
				{
					// common to individual and sub series
					var ctx = ((BaseSeriesViewerView)sv.ExternalObject).Context;

					// The factory captures the context of the viewer passed in. A later call of
					// the delegate with another viewer replaces the factory with one bound to the
					// new context.
					this.Implementation.CreateLegendItemContent = () => new DefaultLegendItemContent(new LegendItemAdapter(ctx), ctx);
					// Tooltip wiring is retried here because handlers may have been added while no
					// viewer was set.
					AttachTooltipAdapter(sv);

					// if this is a stacked-series, patch all the sub-series
					if (this is Infragistics.Controls.Charts.StackedSeriesBase)
					{
						((Infragistics.Controls.Charts.Implementation.StackedSeriesBase)this.Implementation).ForSubVisualSeries(s =>
							{
								var externalObject = s.ExternalObject;
								// Each sub-series must already have its own EnsurePlatformSettings
								// delegate set. It is invoked with the same viewer, so sub-series
								// also get context-bound legend and tooltip content.
								s.EnsurePlatformSettings(sv);
								return true;
							});
					}
				};
		}
		#endregion

		#region Events

		#region OnPropertyChanged

		void OnImplementation_PropertyChangedImpl(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Bridges the standard event signature to the virtual, name-only handler below.
			this.OnImplementation_PropertyChanged(e.PropertyName);
		}
		internal virtual void OnImplementation_PropertyChanged(string propertyName)
		{
			// By INotifyPropertyChanged convention, a null or empty name means all properties
			// changed. It is passed on as an empty string, so listeners get that meaning without
			// receiving a null.
			if (string.IsNullOrEmpty(propertyName))
			{
				this.OnPropertyChanged(string.Empty);
				return;
			}

			// Only the names listed are re-raised; any other engine property change is dropped
			// here. This is why PropertyChanged does not fire for every property. The method is
			// virtual, so a derived series can forward more names.
			switch (propertyName)
			{
				case "AreaFillOpacity":
				case "ActualAreaFillOpacity":
				case "Brush":
				case "ActualBrush":
				case "HasMarkers":
				case "HitTestMode":
				case "ActualHitTestMode":
				case "Index":
				// The explicit ILegendSeries members are matched under their full
				// interface-qualified names, and are re-raised with those same names.
				case "Infragistics.Core.Controls.Charts.ILegendSeries.Container":
				case "Infragistics.Core.Controls.Charts.ILegendSeries.HasSubItems":
				case "IsAnnotationLayer":
				case "IsAreaOrLine":
				case "IsShape":
				case "IsCategory":
				case "IsFinancial":
				case "IsIndexed":
				case "IsMarkerlessDisplayPreferred":
				case "IsNegativeColorSupported":
				case "IsRange":
				case "IsScatter":
				case "IsUsableInLegend":
				case "IsVertical":
				case "ItemsSource":
				case "Legend":
				case "ActualLegend":
				case "LegendItemVisibility":
				case "MouseOverEnabled":
				case "Outline":
				case "ActualOutline":
				case "PercentChange":
				case "SeriesViewer":
				case "Thickness":
				case "Resolution":
				case "Title":
				case "FinalValue":
				case "IsFragment":
				case "IsStacked":
				case "IsRadial":
				case "IsPolar":
				case "TransitionInSpeedType":
				case "IsDefaultTooltipBehaviorDisabled":
				case "IsDefaultCrosshairBehaviorDisabled":
				case "TransitionDuration":
				case "TransitionInDuration":
				case "TransitionEasingFunction":
				case "TransitionInEasingFunction":
					this.OnPropertyChanged(propertyName);
					return;
			}
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Copy the delegate before testing it. A handler removed on another thread between the
			// test and the call then cannot leave a null to invoke.
			var pc = this.PropertyChanged;
			if (pc != null)
				pc(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		/// <remarks>
		/// Note that this event does not fire for all properties on all series types.
		/// </remarks>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		#endregion

		#region OnPropertyUpdated

		void OnPropertyUpdated(object sender, Infragistics.Controls.Charts.Implementation.PropertyUpdatedEventArgs e)
		{
			// Engine event args are mapped to their external wrapper. The cast requires that
			// mapping to yield a PropertyUpdatedEventArgs.
			this.OnPropertyUpdated((PropertyUpdatedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
		}

		#region override

		/// <param name="e">PropertyUpdatedEventArgs provides information about property change that occurred.
		/// </param>
		protected virtual void OnPropertyUpdated(PropertyUpdatedEventArgs e)
		{
			// Local copy for the same reason as in OnPropertyChanged.
			var propertyUpdated = _propertyUpdated;
			if (propertyUpdated != null)
				propertyUpdated(this, e);
		}

		#endregion override

		private PropertyUpdatedEventHandler _propertyUpdated;

		/// <summary>
		/// Event raised when a property value is updated.
		/// </summary>
		/// <remarks>
		/// This event does not fire for all properties on all series types.
		/// </remarks>
		public event PropertyUpdatedEventHandler PropertyUpdated
		{
			add
			{
				// originalCount holds the delegate from before the change, not a count. The engine
				// event is hooked only when the list goes from empty to non-empty, so the engine
				// sees one subscription however many handlers are added.
				var originalCount = _propertyUpdated;
				_propertyUpdated += value;
				if (_propertyUpdated != null && originalCount == null)
				{
					this.Implementation.PropertyUpdated += OnPropertyUpdated;
				}
				// The engine is notified by event name on every add, even when its own
				// subscription did not change.
				this.Implementation.OnEventChanged("PropertyUpdated");
			}
			remove
			{
				var originalCount = _propertyUpdated;
				_propertyUpdated -= value;
				// Unhook from the engine only when the last handler goes. Removing a handler that
				// was never added leaves both the list and the engine subscription unchanged.
				if (_propertyUpdated == null && originalCount != null)
				{
					this.Implementation.PropertyUpdated -= OnPropertyUpdated;
				}
				// Notified on every removal, as on every add.
				this.Implementation.OnEventChanged("PropertyUpdated");
			}
		}

		#endregion OnPropertyUpdated
		#region OnRenderRequested

		void OnRenderRequested(object sender, Infragistics.Controls.Charts.Implementation.RenderRequestedEventArgs e)
		{
			// Engine event args are mapped to their external wrapper. The cast requires a
			// RenderRequestedEventArgs.
			this.OnRenderRequested((RenderRequestedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
		}

		#region override

		/// <param name="e">RenderRequestedEventArgs provides information about the requested render.
		/// </param>
		protected virtual void OnRenderRequested(RenderRequestedEventArgs e)
		{
			// Local copy for the same reason as in OnPropertyChanged.
			var renderRequested = _renderRequested;
			if (renderRequested != null)
				renderRequested(this, e);
		}

		#endregion override

		private EventHandler<RenderRequestedEventArgs> _renderRequested;

		/// <summary>
		/// Event raised when a render of the series is requested.
		/// </summary>
		public event EventHandler<RenderRequestedEventArgs> RenderRequested
		{
			add
			{
				var originalCount = _renderRequested;
				_renderRequested += value;
				// Same rule as PropertyUpdated: hook the engine only on the first handler.
				if (_renderRequested != null && originalCount == null)
				{
					this.Implementation.RenderRequested += OnRenderRequested;
				}
				this.Implementation.OnEventChanged("RenderRequested");
			}
			remove
			{
				var originalCount = _renderRequested;
				_renderRequested -= value;
				// Unhook the engine only when the last handler is removed.
				if (_renderRequested == null && originalCount != null)
				{
					this.Implementation.RenderRequested -= OnRenderRequested;
				}
				this.Implementation.OnEventChanged("RenderRequested");
			}
		}

		#endregion OnRenderRequested
		#region ChartToolTipUpdating
		/// <summary>
		/// The adapter last wired by AttachTooltipAdapter.
		/// </summary>
		private ChartToolTipAdapter _adapter;
		private void OnChartToolTipUpdating(object sender, ChartToolTipUpdatingEventArgs args)
		{
			// Local copy, then re-raised with this series as sender rather than the adapter that
			// reported the update.
			var h = this._chartToolTipUpdating;
			if (h != null)
				h(this, args);
		}

		/// <summary>
		/// Event raised when a chart tooltip is about to display.
		/// </summary>
		public event ChartToolTipUpdatingEventHandler ChartToolTipUpdating
		{
			add
			{
				// The handler is stored before attaching so AttachTooltipAdapter sees a non-null
				// list. If no viewer is set yet, the attach returns early and is retried from
				// EnsurePlatformSettings.
				this._chartToolTipUpdating += value;
				AttachTooltipAdapter(this.Implementation.SeriesViewer);
			}
			remove
			{
				var t = this._chartToolTipUpdating;
				this._chartToolTipUpdating -= value;
				// Tear down only when this removal emptied the handler list. A non-null t rules
				// out a removal from a list that was already empty, which must not clear anything.
				if ((_chartToolTipUpdating == null) && (t != null && this.Implementation != null))
				{
					// Only tooltip content of type ChartToolTipContent is taken down. A tooltip of
					// any other type is left in place, and the early return leaves it set.
					var content = this.Implementation.ToolTip as ChartToolTipContent;
					if (content == null)
						return;

					var oldAdapter = content.Adapter;
					if (oldAdapter != null)
					{
						oldAdapter.ChartTooltipUpdating -= OnChartToolTipUpdating;
					}

					// Clearing the tooltip lets a later subscription attach again, because
					// AttachTooltipAdapter refuses while any tooltip is set.
					this.Implementation.ToolTip = null;
				}
			}
		}
		#endregion
		#endregion
		#region Code Gen

		#region ActualAreaFillOpacity
		/// <summary>
		/// Area Series Only.
		/// 
		/// Gets the actual opacity level to use for the area fill.
		/// </summary>
		/// <returns>A  that indicates the actual opacity to use for the area fill.
		/// </returns>
		/// <remarks>The value determined by the chart for this area series that indicates the actual opacity to use for the area fill.</remarks>
		public double ActualAreaFillOpacity
		{
			get { return this.Implementation.ActualAreaFillOpacity; }
		}
		#endregion

		#region ActualBrush
		/// <summary>
		/// Gets the actual brush used to render the series.
		/// </summary>
		public InfragisticsGraphics.Brush ActualBrush
		{
			// Engine brushes are converted to platform brushes on every read.
			get { return Infragistics.Core.APIConverter.Convert(this.Implementation.ActualBrush); }
		}
		#endregion

		#region ActualHitTestMode
		/// <summary>
		/// Indicates the actual hit test mode in effect.
		/// </summary>
		/// <remarks>
		/// In cases where a specialized optimization of Auto is selected (either because Auto was explicitly chosen or the 
		/// fallback for an impractical setting), this property supplies the actual mode in effect.  In other cases, it 
		/// simply returns the currently set mode.
		/// </remarks>
		public Infragistics.Controls.Charts.SeriesHitTestMode ActualHitTestMode
		{
			get { return (Infragistics.Controls.Charts.SeriesHitTestMode)this.Implementation.ActualHitTestMode; }
		}
		#endregion

		#region ActualLegend
		/// <summary>
		/// Gets the actual legend used to render the legend items for the series.
		/// </summary>
		/// <remarks>
		/// Used when Legend property is set to null. In which case the Legend used by the SeriesViewer will be used as the ActualLegend.
		/// </remarks>
		public Infragistics.Controls.Charts.LegendBase ActualLegend
		{
			// The engine's legend is returned as its external wrapper object.
			get { return (Infragistics.Controls.Charts.LegendBase) Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.ActualLegend); }
		}
		#endregion

		#region ActualOutline
		/// <summary>
		/// Gets the actually Outline used by the series.
		/// </summary>
		public InfragisticsGraphics.Brush ActualOutline
		{
			get { return Infragistics.Core.APIConverter.Convert(this.Implementation.ActualOutline); }
		}
		#endregion

		#region AreaFillOpacity
		/// <summary>
		/// Area Series only.
		/// 
		/// Gets or sets the opacity level to use for the area fill.
		/// </summary>
		/// <returns>A  that indicates the opacity level of the area fill.
		/// </returns>
		/// <remarks>The value that indicates the opacity level of the area fill.</remarks>
		public double AreaFillOpacity
		{
			get { return this.Implementation.AreaFillOpacity; }
			set { this.Implementation.AreaFillOpacity = value; }
		}
		#endregion

		#region Brush
		/// <summary>
		/// Gets or sets the fill of the series. This property has no meaning for line series.
		/// </summary>
		public InfragisticsGraphics.Brush Brush
		{
			get { return Infragistics.Core.APIConverter.Convert(this.Implementation.Brush); }
			// The platform brush is converted to the engine brush type before it is stored.
			set { this.Implementation.Brush = Infragistics.Core.APIConverter.Convert(value); }
		}
		#endregion

		#region FinalValue
		/// <summary>
		/// Last valid value of the Final Property.
		/// </summary>
		public double FinalValue
		{
			get { return this.Implementation.FinalValue; }
		}
		#endregion

		#region HasMarkers
		/// <summary>
		/// Gets if the series displays markers on its values.
		/// </summary>
		public bool HasMarkers
		{
			get { return this.Implementation.HasMarkers; }
		}
		#endregion

		#region HitTestMode
		/// <summary>
		/// Gets or sets the hit test optimization desired.
		/// </summary>
		public Infragistics.Controls.Charts.SeriesHitTestMode HitTestMode
		{
			get { return (Infragistics.Controls.Charts.SeriesHitTestMode)this.Implementation.HitTestMode; }
			set { this.Implementation.HitTestMode = (Infragistics.Controls.Charts.Implementation.SeriesHitTestMode)value; }
		}
		#endregion

		#region Index
		/// <summary>
		/// Gets or sets the index of the series.
		/// </summary>
		public int Index
		{
			get { return this.Implementation.Index; }
			set { this.Implementation.Index = value; }
		}
		#endregion

		#region IsAnnotationLayer
		/// <summary>
		/// Gets if the series is being used as an Annotation Layer.
		/// </summary>
		public bool IsAnnotationLayer
		{
			get { return this.Implementation.IsAnnotationLayer; }
		}
		#endregion

		#region IsAreaOrLine
		/// <summary>
		/// Gets whether this Series is an area or line series.
		/// </summary>
		public bool IsAreaOrLine
		{
			get { return this.Implementation.IsAreaOrLine; }
		}
		#endregion

		#region IsCategory
		/// <summary>
		/// Gets whether this Series is a category series
		/// </summary>
		public bool IsCategory
		{
			get { return this.Implementation.IsCategory; }
		}
		#endregion

		#region IsDefaultCrosshairBehaviorDisabled
		/// <summary>
		/// Gets whether the default Crosshair to Series Highlight behavior is disabled.
		/// </summary>
		public bool IsDefaultCrosshairBehaviorDisabled
		{
			get { return this.Implementation.IsDefaultCrosshairBehaviorDisabled; }
		}
		#endregion

		#region IsDefaultTooltipBehaviorDisabled
		/// <summary>
		/// Gets whether the default Tooltip to Series Highlight behavior is disabled.
		/// </summary>
		public bool IsDefaultTooltipBehaviorDisabled
		{
			get { return this.Implementation.IsDefaultTooltipBehaviorDisabled; }
		}
		#endregion

		#region IsFinancial
		/// <summary>
		/// Gets whether this Series is a financial Series
		/// </summary>
		public bool IsFinancial
		{
			get { return this.Implementation.IsFinancial; }
		}
		#endregion

		#region IsFragment
		/// <summary>
		/// Gets if the series is a fragment.
		/// </summary>
		public bool IsFragment
		{
			get { return this.Implementation.IsFragment; }
		}
		#endregion

		#region IsIndexed
		/// <summary>
		/// Gets whether this Series is an indexed series.
		/// </summary>
		/// <remarks>
		/// If a series is indexed, it is taking data from a category axis and projecting it onto a value vector
		/// with identical semantics to a category series.
		/// </remarks>
		public bool IsIndexed
		{
			get { return this.Implementation.IsIndexed; }
		}
		#endregion

		#region IsMarkerlessDisplayPreferred
		/// <summary>
		/// Obsolete
		/// </summary>
		public bool IsMarkerlessDisplayPreferred
		{
			get { return this.Implementation.IsMarkerlessDisplayPreferred; }
		}
		#endregion

		#region IsNegativeColorSupported
		/// <summary>
		/// Gets whether this series supports showing negative colors with NegativeBrush and NegativeOutline
		/// </summary>
		public bool IsNegativeColorSupported
		{
			get { return this.Implementation.IsNegativeColorSupported; }
		}
		#endregion

		#region IsPolar
		/// <summary>
		/// Gets whether this series is a polar series
		/// </summary>
		public bool IsPolar
		{
			get { return this.Implementation.IsPolar; }
		}
		#endregion

		#region IsRadial
		/// <summary>
		/// Gets whether this series is a radial series
		/// </summary>
		public bool IsRadial
		{
			get { return this.Implementation.IsRadial; }
		}
		#endregion

		#region IsRange
		/// <summary>
		/// Option to control if the series is a range series or not.
		/// </summary>
		public bool IsRange
		{
			get { return this.Implementation.IsRange; }
		}
		#endregion

		#region IsScatter
		/// <summary>
		/// Gets whether this series is a Scatter series
		/// </summary>
		public bool IsScatter
		{
			get { return this.Implementation.IsScatter; }
		}
		#endregion

		#region IsShape
		/// <summary>
		/// Gets whether this Series is a shape series
		/// </summary>
		public bool IsShape
		{
			get { return this.Implementation.IsShape; }
		}
		#endregion

		#region IsStacked
		/// <summary>
		/// Gets whether this Series is a stacked series
		/// </summary>
		public bool IsStacked
		{
			get { return this.Implementation.IsStacked; }
		}
		#endregion

		#region IsUsableInLegend
		/// <summary>
		/// Gets whether this Series is usable in the legend. This includes pie, gauge, and iscategory.
		/// </summary>
		public bool IsUsableInLegend
		{
			get { return this.Implementation.IsUsableInLegend; }
		}
		#endregion

		#region IsVertical
		/// <summary>
		/// gets whether this Series is a vertical series
		/// </summary>
		public bool IsVertical
		{
			get { return this.Implementation.IsVertical; }
		}
		#endregion

		#region ItemsSource
		/// <summary>
		/// Gets or sets the collection of items that represent the logical content of this series.
		/// </summary>
		public System.Collections.IEnumerable ItemsSource
		{
			get { return this.Implementation.ItemsSource; }
			set { this.Implementation.ItemsSource = value; }
		}
		#endregion

		#region Legend
		/// <summary>
		/// Gets or sets the Legend to be used when the series renders their LegendItems. If set to null the legend of the SeriesViewer will be used.
		/// </summary>
		public Infragistics.Controls.Charts.LegendBase Legend
		{
			// The engine legend is mapped to its wrapper on read.
			get { return (Infragistics.Controls.Charts.LegendBase) Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Legend); }
			// The wrapper is unwrapped to its engine legend. The cast requires it to wrap an
			// engine LegendBase.
			set { this.Implementation.Legend = (Infragistics.Controls.Charts.Implementation.LegendBase) Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value); }
		}
		#endregion

		#region LegendItemVisibility
		/// <summary>
		/// Gets or sets if the legend item for a series is visible.
		/// </summary>
		public Infragistics.Core.Visibility LegendItemVisibility
		{
			get { return (Infragistics.Core.Visibility)this.Implementation.LegendItemVisibility; }
			set { this.Implementation.LegendItemVisibility = (Infragistics.Portable.Components.UI.Visibility)value; }
		}
		#endregion

		#region MouseOverEnabled
		/// <summary>
		/// Gets or sets if the MouseOver events are enabled for the series.
		/// </summary>
		public bool MouseOverEnabled
		{
			get { return this.Implementation.MouseOverEnabled; }
			set { this.Implementation.MouseOverEnabled = value; }
		}
		#endregion

		#region Outline
		/// <summary>
		/// Gets or sets the Outline of the series.
		/// </summary>
		public InfragisticsGraphics.Brush Outline
		{
			get { return Infragistics.Core.APIConverter.Convert(this.Implementation.Outline); }
			// Converted in both directions, the same as Brush.
			set { this.Implementation.Outline = Infragistics.Core.APIConverter.Convert(value); }
		}
		#endregion

		#region PercentChange
		/// <summary>
		/// Last valid PercentChange of the Final Property.
		/// </summary>
		public double PercentChange
		{
			get { return this.Implementation.PercentChange; }
		}
		#endregion

		#region Resolution
		/// <summary>
		/// Value indicating the pixel resolution of the legacy standard markers
		/// or linear series hit testing, when used internall.
		/// </summary>
		public double Resolution
		{
			// Stored in pixels, exposed in dips. The setter converts dips to pixels and the getter
			// converts back, so a dip value round-trips up to floating-point rounding.
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.Resolution); }
			set { this.Implementation.Resolution = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		#endregion

		#region SeriesViewer
		/// <summary>
		/// Gets or sets which SeriesViewer is associated with this series.
		/// </summary>
		public Infragistics.Controls.Charts.BaseSeriesViewerView SeriesViewer
		{
			// The engine viewer is returned as its wrapper. The cast requires a
			// BaseSeriesViewerView.
			get { return (Infragistics.Controls.Charts.BaseSeriesViewerView) Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.SeriesViewer); }
			// The wrapper is unwrapped to its engine viewer before being handed on.
			set { this.Implementation.SeriesViewer = (Infragistics.Controls.Charts.Implementation.SeriesViewer) Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value); }
		}
		#endregion

		#region Thickness
		/// <summary>
		/// Gets or sets the Thickness of the series.  Involves its Outline & Stroke properties.  This would typically apply to Pens for Outline &Stroke and Border widths & thicknesses for Fills (where this applies.)
		/// </summary>
		public double Thickness
		{
			// Stored in pixels, exposed in dips, the same as Resolution.
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.Thickness); }
			set { this.Implementation.Thickness = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		#endregion

		#region Title
		/// <summary>
		/// Gets or sets a title of the Series as object.
		/// </summary>
		public object Title
		{
			get { return this.Implementation.Title; }
			set { this.Implementation.Title = value; }
		}
		#endregion

		#region TransitionDuration
		/// <summary>
		/// Gets or sets the duration of the series transition in milliseconds.
		/// The same time is being used for both the Transitional and TransitionIn phase.
		/// </summary>
		public int TransitionDuration
		{
			get { return this.Implementation.TransitionDuration; }
			set { this.Implementation.TransitionDuration = value; }
		}
		#endregion

		#region TransitionEasingFunction
		/// <summary>
		/// Gets or sets the transition easing function used when the series is in Transational phase.
		/// If set to null, the default easing function is used.
		/// </summary>
		public Infragistics.Core.EasingFunctionHandler TransitionEasingFunction
		{
			get { return this.Implementation.TransitionEasingFunction; }
			set { this.Implementation.TransitionEasingFunction = value; }
		}
		#endregion

		#region TransitionInDuration
		/// <summary>
		/// Gets or sets the duration of the series in transition in milliseconds.
		/// </summary>
		public int TransitionInDuration
		{
			get { return this.Implementation.TransitionInDuration; }
			set { this.Implementation.TransitionInDuration = value; }
		}
		#endregion

		#region TransitionInEasingFunction
		/// <summary>
		/// Gets or sets the transition easing function used when the series is in TransitionIn phase.
		/// If set to null, the default easing function is used.
		/// </summary>
		public Infragistics.Core.EasingFunctionHandler TransitionInEasingFunction
		{
			get { return this.Implementation.TransitionInEasingFunction; }
			set { this.Implementation.TransitionInEasingFunction = value; }
		}
		#endregion

		#region TransitionInSpeedType
		/// <summary>
		/// Gets or sets the speed type of the series.
		/// </summary>
		public Infragistics.Controls.Charts.TransitionInSpeedType TransitionInSpeedType
		{
			get { return (Infragistics.Controls.Charts.TransitionInSpeedType)this.Implementation.TransitionInSpeedType; }
			set { this.Implementation.TransitionInSpeedType = (Infragistics.Controls.Charts.Implementation.TransitionInSpeedType)value; }
		}
		#endregion

		#region CMA
		/// <summary>
		/// Perform a cumulative moving average computation
		/// </summary>
		/// <param name="sequence">values to average</param>
		/// <returns>the result of the computation</returns>
		public static System.Collections.Generic.IEnumerable<double> CMA(System.Collections.Generic.IEnumerable<double> sequence)
		{
			// Static pass-through. Sequences of doubles need no type conversion, so the engine
			// result is returned directly.
			return Infragistics.Controls.Charts.Implementation.Series.CMA(sequence);
		}
		#endregion

		#region EMA
		/// <summary>
		/// Perform an exponential moving average computation
		/// </summary>
		/// <param name="sequence">values to average</param>
		/// <param name="period">period over which to average</param>
		/// <returns>the result of the computation</returns>
		public static System.Collections.Generic.IEnumerable<double> EMA(System.Collections.Generic.IEnumerable<double> sequence, int period)
		{
			return Infragistics.Controls.Charts.Implementation.Series.EMA(sequence, period);
		}
		#endregion

		#region ExportVisualData
		/// <summary>
		/// Creates an exported representation of visual state of the series as well as state affecting its visuals.
		/// </summary>
		/// <returns>A specialized visual model that describes the current series along with its status.</returns>
		public Infragistics.Portable.Charts.VisualData.SeriesVisualData ExportVisualData()
		{
			return this.Implementation.ExportVisualData();
		}
		#endregion

		#region FromWorldPosition
		/// <summary>
		/// Converts a position in world data space to the corresponding point in the series viewer's screen space.
		/// </summary>
		/// <param name="world">A Point in the data space of the CategoryDataPane.</param>
		/// <returns>A point corresponding to the same point in the screen space of the control.</returns>
		public InfragisticsRt.Point FromWorldPosition(InfragisticsRt.Point world)
		{
			// The point is converted in, and the result is converted back out.
			return Infragistics.Core.APIConverter.Convert(this.Implementation.FromWorldPosition(Infragistics.Core.APIConverter.Convert(world)));
		}
		#endregion

		#region GetActualMarkerBrush
		/// <summary>
		/// Gets the actual marker brush.
		/// </summary>
		/// <returns></returns>
		public InfragisticsGraphics.Brush GetActualMarkerBrush()
		{
			return Infragistics.Core.APIConverter.Convert(this.Implementation.GetActualMarkerBrush());
		}
		#endregion

		#region GetActualMarkerOutlineBrush
		/// <summary>
		/// Gets the actual marker outline brush.
		/// </summary>
		/// <returns></returns>
		public InfragisticsGraphics.Brush GetActualMarkerOutlineBrush()
		{
			return Infragistics.Core.APIConverter.Convert(this.Implementation.GetActualMarkerOutlineBrush());
		}
		#endregion

		#region GetEffectiveViewport
		/// <summary>
		/// Gets a bounding rectangle that describes the effective viewport in which the series is being evaluated. 
		/// This should include effective scrolling and zooming, but not things like the remainder of the axis range
		/// that's not included in the viewport (e.g. allocated whitespace at the start/end of the axis range.)
		/// </summary>
		/// <returns>A Rect that describes the viewport, where x=MinX, y=MinY, width=MaxX-MinX, height=MaxY-MinY.</returns>
		public InfragisticsRt.Rect GetEffectiveViewport()
		{
			return Infragistics.Core.APIConverter.Convert(this.Implementation.GetEffectiveViewport());
		}
		#endregion

		#region GetExactItemIndex
		/// <summary>
		/// Returns an item index that noninclusively indicates the nearest item before or equal to this item, perhaps interpolating between them.
		/// </summary>
		/// <param name="world">World space from which to compute the index.</param>
		/// <returns>The previous nearest item.</returns>
		public double GetExactItemIndex(InfragisticsRt.Point world)
		{
			return this.Implementation.GetExactItemIndex(Infragistics.Core.APIConverter.Convert(world));
		}
		#endregion

		#region GetExactItemIndexFromSeriesPixel
		/// <summary>
		/// Returns an item index that noninclusively indicates the nearest item before or equal to this item, perhaps interpolating between them.
		/// </summary>
		/// <param name="mouse">Series space from which to compute the index.</param>
		/// <returns>The nearest item before or equal to this item.</returns>
		public double GetExactItemIndexFromSeriesPixel(InfragisticsRt.Point mouse)
		{
			return this.Implementation.GetExactItemIndexFromSeriesPixel(Infragistics.Core.APIConverter.Convert(mouse));
		}
		#endregion

		#region GetHitDataContext
		/// <summary>
		/// Tests a position to get the DataContext of an item that would be hit at that location.
		/// </summary>
		/// <param name="position">An x-y position to test in series space</param>
		public Infragistics.Controls.DataContext GetHitDataContext(InfragisticsRt.Point position, bool isFinger)
		{
			// The engine's data context is returned as its external wrapper. isFinger is passed
			// through unchanged.
			return (Infragistics.Controls.DataContext) Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.GetHitDataContext(Infragistics.Core.APIConverter.Convert(position), isFinger));
		}
		#endregion

		#region GetItem
		/// <summary>
		/// Gets the item at nearest or exact(*) index at the given position
		/// </summary>
		/// <param name="world">world position</param>
		/// <returns>item</returns>
		public object GetItem(InfragisticsRt.Point world)
		{
			return this.Implementation.GetItem(Infragistics.Core.APIConverter.Convert(world));
		}
		#endregion

		#region GetItemFromSeriesPixel
		/// <summary>
		/// Gets the item at nearest or exact(*) index at the given position
		/// </summary>
		/// <param name="mouse">position in the series</param>
		/// <returns>item</returns>
		public object GetItemFromSeriesPixel(InfragisticsRt.Point mouse)
		{
			return this.Implementation.GetItemFromSeriesPixel(Infragistics.Core.APIConverter.Convert(mouse));
		}
		#endregion

		#region GetItemIndex
		/// <summary>
		/// Gets the index of the nearest or exact(*) item to the given position
		/// </summary>
		/// <param name="world">world position</param>
		/// <returns>index</returns>
		public int GetItemIndex(InfragisticsRt.Point world)
		{
			return this.Implementation.GetItemIndex(Infragistics.Core.APIConverter.Convert(world));
		}
		#endregion

		#region GetItemIndexFromSeriesPixel
		/// <summary>
		/// Gets the index of the nearest or exact(*) item to the given series pixel position
		/// </summary>
		/// <param name="mouse">pixel position in the series</param>
		/// <returns>index</returns>
		public int GetItemIndexFromSeriesPixel(InfragisticsRt.Point mouse)
		{
			return this.Implementation.GetItemIndexFromSeriesPixel(Infragistics.Core.APIConverter.Convert(mouse));
		}
		#endregion

		#region GetItemSpan
		/// <summary>
		/// Gets the width of the item, considering the category axis.
		/// </summary>
		/// <returns>pixel width of an item</returns>
		public double GetItemSpan()
		{
			return this.Implementation.GetItemSpan();
		}
		#endregion

		#region GetNextOrExactIndex
		/// <summary>
		/// Returns an item index that inclusively indicates the nearest item greater to or exactly on this item.
		/// </summary>
		/// <param name="world">World space from which to compute the index.</param>
		/// <param name="skipUnknowns">A bool that indicates whether null or nan items should be skipped.</param>
		/// <returns>The next nearest or exact item.</returns>
		public int GetNextOrExactIndex(InfragisticsRt.Point world, bool skipUnknowns)
		{
			return this.Implementation.GetNextOrExactIndex(Infragistics.Core.APIConverter.Convert(world), skipUnknowns);
		}
		#endregion

		#region GetPreviousOrExactIndex
		/// <summary>
		/// Returns an item index that inclusively indicates the nearest item less to or exactly on this item.
		/// </summary>
		/// <param name="world">World space from which to compute the index.</param>
		/// <param name="skipUnknowns">A bool that indicates whether null or nan items should be skipped.</param>
		/// <returns>The next nearest or exact item.</returns>
		public int GetPreviousOrExactIndex(InfragisticsRt.Point world, bool skipUnknowns)
		{
			return this.Implementation.GetPreviousOrExactIndex(Infragistics.Core.APIConverter.Convert(world), skipUnknowns);
		}
		#endregion

		#region GetSeriesHighValue
		/// <summary>
		/// Given a position along the category axis, returns a value ocurring at or following that position from the series item data. This would be useful, for example,
		/// when mapping a position along a category axis to a y-value, in which case this would give the high value.
		/// </summary>
		/// <param name="world">A position along the category axis from which to derive a value.</param>
		/// <param name="useInterpolation">A bool that indicates whether interpolation should be used.</param>
		/// <param name="skipUnknowns">A bool that indicates whether to skip any null or nan data items.</param>
		/// <returns>A high value corresponding to the position.</returns>
		public double GetSeriesHighValue(InfragisticsRt.Point world, bool useInterpolation, bool skipUnknowns)
		{
			return this.Implementation.GetSeriesHighValue(Infragistics.Core.APIConverter.Convert(world), useInterpolation, skipUnknowns);
		}
		#endregion

		#region GetSeriesHighValueFromSeriesPixel
		/// <summary>
		/// Given a position along the category axis, returns a value ocurring at or following that position from the series item data. This would be useful, for example,
		/// when mapping a position along a category axis to a y-value, in which case this would give the high value.
		/// </summary>
		/// <param name="mouse">A position along the category axis in series pixel space from which to derive a value.</param>
		/// <param name="useInterpolation">A bool that indicates whether interpolation should be used.</param>
		/// <param name="skipUnknowns">A bool that indicates whether to skip any null or nan data items.</param>
		/// <returns>A high value corresponding to the position.</returns>
		public double GetSeriesHighValueFromSeriesPixel(InfragisticsRt.Point mouse, bool useInterpolation, bool skipUnknowns)
		{
			return this.Implementation.GetSeriesHighValueFromSeriesPixel(Infragistics.Core.APIConverter.Convert(mouse), useInterpolation, skipUnknowns);
		}
		#endregion

		#region GetSeriesHighValuePosition
		/// <summary>
		/// Given a position along the category axis, returns the position of the series value that most closely corresponds to it.
		/// </summary>
		/// <param name="world">A position along the category axis from which to derive an outgoing position.</param>
		/// <param name="useInterpolation">A bool that indicates whether interpolation should be used.</param>
		/// <param name="skipUnknowns">A bool that indicates whether to skip any null or nan data items.</param>
		/// <returns>A series position corresponding to the given category position.</returns>
		public InfragisticsRt.Point GetSeriesHighValuePosition(InfragisticsRt.Point world, bool useInterpolation, bool skipUnknowns)
		{
			// Only the point is converted. The two flags go to the engine unchanged.
			return Infragistics.Core.APIConverter.Convert(this.Implementation.GetSeriesHighValuePosition(Infragistics.Core.APIConverter.Convert(world), useInterpolation, skipUnknowns));
		}
		#endregion

		#region GetSeriesHighValuePositionFromSeriesPixel
		/// <summary>
		/// Given a series pixel position along the category axis, returns a value ocurring at or following that position from the series item data. This would be useful, for example,
		/// when mapping a position along a category axis to a y-value, in which case this would give the high value.
		/// </summary>
		/// <param name="mouse">A position along the category axis in series pixel space from which to derive a value.</param>
		/// <param name="useInterpolation">A bool that indicates whether interpolation should be used.</param>
		/// <param name="skipUnknowns">A bool that indicates whether to skip any null or nan data items.</param>
		/// <returns>A series position corresponding to the given category position.</returns>
		public InfragisticsRt.Point GetSeriesHighValuePositionFromSeriesPixel(InfragisticsRt.Point mouse, bool useInterpolation, bool skipUnknowns)
		{
			return Infragistics.Core.APIConverter.Convert(this.Implementation.GetSeriesHighValuePositionFromSeriesPixel(Infragistics.Core.APIConverter.Convert(mouse), useInterpolation, skipUnknowns));
		}
		#endregion

		#region GetSeriesLowValue
		/// <summary>
		/// Given a position along the category axis, returns a value ocurring at or following that position from the series item data. This would be useful, for example,
		/// when mapping a position along a category axis to a y-value, in which case this would give the low value.
		/// </summary>
		/// <param name="world">A position along the category axis from which to derive a value.</param>
		/// <param name="useInterpolation">A bool that indicates whether interpolation should be used.</param>
		/// <param name="skipUnknowns">A bool that indicates whether to skip any null or nan data items.</param>
		/// <returns>A low value corresponding to the position.</returns>
		public double GetSeriesLowValue(InfragisticsRt.Point world, bool useInterpolation, bool skipUnknowns)
		{
			return this.Implementation.GetSeriesLowValue(Infragistics.Core.APIConverter.Convert(world), useInterpolation, skipUnknowns);
		}
		#endregion

		#region GetSeriesLowValueFromSeriesPixel
		/// <summary>
		/// Given a position along the category axis, returns a value ocurring at or following that position from the series item data. This would be useful, for example,
		/// when mapping a position along a category axis to a y-value, in which case this would give the low value.
		/// </summary>
		/// <param name="mouse">A position along the category axis in series pixel space from which to derive a value.</param>
		/// <param name="useInterpolation">A bool that indicates whether interpolation should be used.</param>
		/// <param name="skipUnknowns">A bool that indicates whether to skip any null or nan data items.</param>
		/// <returns>A low value corresponding to the position.</returns>
		public double GetSeriesLowValueFromSeriesPixel(InfragisticsRt.Point mouse, bool useInterpolation, bool skipUnknowns)
		{
			return this.Implementation.GetSeriesLowValueFromSeriesPixel(Infragistics.Core.APIConverter.Convert(mouse), useInterpolation, skipUnknowns);
		}
		#endregion

		#region GetSeriesLowValuePosition
		/// <summary>
		/// Given a position along the category axis, returns the position of the series value that most closely corresponds to it.
		/// </summary>
		/// <param name="world">A position along the category axis from which to derive an outgoing position.</param>
		/// <param name="useInterpolation">A bool that indicates whether interpolation should be used.</param>
		/// <param name="skipUnknowns">A bool that indicates whether to skip any null or nan data items.</param>
		/// <returns>A series position corresponding to the given world position.</returns>
		public InfragisticsRt.Point GetSeriesLowValuePosition(InfragisticsRt.Point world, bool useInterpolation, bool skipUnknowns)
		{
			return Infragistics.Core.APIConverter.Convert(this.Implementation.GetSeriesLowValuePosition(Infragistics.Core.APIConverter.Convert(world), useInterpolation, skipUnknowns));
		}
		#endregion

		#region GetSeriesLowValuePositionFromSeriesPixel
		/// <summary>
		/// Given a series pixel position along the category axis, returns a value ocurring at or following that position from the series item data. This would be useful, for example,
		/// when mapping a position along a category axis to a y-value, in which case this would give the low value.
		/// </summary>
		/// <param name="mouse">A position along the category axis in series pixel space from which to derive a value.</param>
		/// <param name="useInterpolation">A bool that indicates whether interpolation should be used.</param>
		/// <param name="skipUnknowns">A bool that indicates whether to skip any null or nan data items.</param>
		/// <returns>A series position corresponding to the given world position.</returns>
		public InfragisticsRt.Point GetSeriesLowValuePositionFromSeriesPixel(InfragisticsRt.Point mouse, bool useInterpolation, bool skipUnknowns)
		{
			return Infragistics.Core.APIConverter.Convert(this.Implementation.GetSeriesLowValuePositionFromSeriesPixel(Infragistics.Core.APIConverter.Convert(mouse), useInterpolation, skipUnknowns));
		}
		#endregion

		#region GetSeriesValue
		/// <summary>
		/// Given a position along the category axis, returns a value ocurring at or following that position from the series item data. This would be useful, for example,
		/// when mapping a position along a category axis to a y-value.
		/// </summary>
		/// <param name="world">A position along the category axis from which to derive a value.</param>
		/// <param name="useInterpolation">A bool that indicates whether interpolation should be used.</param>
		/// <param name="skipUnknowns">A bool that indicates whether to skip any null or nan data items.</param>
		/// <returns>A value corresponding to the position.</returns>
		public double GetSeriesValue(InfragisticsRt.Point world, bool useInterpolation, bool skipUnknowns)
		{
			return this.Implementation.GetSeriesValue(Infragistics.Core.APIConverter.Convert(world), useInterpolation, skipUnknowns);
		}
		#endregion

		#region GetSeriesValueBoundingBox
		/// <summary>
		/// Given a world value, returns a bounding box in world-space that may be considered related to the given world value. For example, for a
		/// range series, the x-axis is a category axis, so the world value contains a valid x but a range of y values, so this method will compute a y position
		/// at the  x range, take the point along the series at that exact point and use its minimum and maximum y to build the bounding box.  For an exact
		/// point (e.g. a Scatter Series or a Range Series where Y1 and Y2 are identical), the bounding box will be available even if the location given 
		/// as the world value contains only degenerate point data (e.g. X value may be missing for a Range Series.)
		/// </summary>
		/// <param name="world">A points.</param>
		/// <returns>A bounding box of world-space values for the series.</returns>
		public InfragisticsRt.Rect GetSeriesValueBoundingBox(InfragisticsRt.Point world)
		{
			return Infragistics.Core.APIConverter.Convert(this.Implementation.GetSeriesValueBoundingBox(Infragistics.Core.APIConverter.Convert(world)));
		}
		#endregion

		#region GetSeriesValueBoundingBoxFromSeriesPixel
		/// <summary>
		/// Given a series-space position, returns a bounding box in world-space that may be considered related to the position. For example, for a
		/// range series, the x-axis is a category axis, so the world value contains a valid x but a range of y values, so this method will compute a y position
		/// at the  x range, take the point along the series at that exact point and use its minimum and maximum y to build the bounding box.  For an exact
		/// point (e.g. a Scatter Series or a Range Series where Y1 and Y2 are identical), the bounding box will be available even if the location given 
		/// as the world value contains only degenerate point data (e.g. X value may be missing for a Range Series.)
		/// </summary>
		/// <param name="pixelPosition">A series-space position.</param>
		/// <returns>A bounding box of world-space values for the series.</returns>
		public InfragisticsRt.Rect GetSeriesValueBoundingBoxFromSeriesPixel(InfragisticsRt.Point pixelPosition)
		{
			return Infragistics.Core.APIConverter.Convert(this.Implementation.GetSeriesValueBoundingBoxFromSeriesPixel(Infragistics.Core.APIConverter.Convert(pixelPosition)));
		}
		#endregion

		#region GetSeriesValueFineGrainedBoundingBoxes
		/// <summary>
		/// Given a world value, returns one or more fine-grained data items along the series that closely match the data item corresponding to the given point in 
		/// world space. This refers to the case where a consolidated data object is being displayed by a series, and wherein some number (e.g. 5) of fine-grained
		/// elements are represented by a single data item in the series item source. For a range series, the x-axis is a category axis, 
		/// containing a valid x but a range of y values, so this method will compute a y position
		/// at the x-value, take the point along the series at the exact point, map it to the fine-grained dataset if one is available, and if so, use
		/// its minimum and maximum y to build a set of bounding boxes available for the consolidated data. If no fine-grained data is available (e.g. the source
		/// data has not been consolidated) or the x-value is out-of-range, the return value will be null.
		/// </summary>
		/// <param name="world">A world-space location.</param>
		/// <returns>A collection of world-space bounding boxes for the fine-grained series data corresponding to the current set of items being referenced by the item source.</returns>
		public InfragisticsRt.Rect[] GetSeriesValueFineGrainedBoundingBoxes(InfragisticsRt.Point world)
		{
			// Each engine rectangle is converted to a platform rectangle, keeping order and count.
			return Infragistics.Portable.Runtime.WidgetUtilities.Convert<Infragistics.Portable.Rect, Infragistics.Core.Rect>(this.Implementation.GetSeriesValueFineGrainedBoundingBoxes(Infragistics.Core.APIConverter.Convert(world)), rect => Infragistics.Core.APIConverter.Convert(rect));
		}
		#endregion

		#region GetSeriesValueFineGrainedBoundingBoxesFromSeriesPixel
		/// <summary>
		/// Given a series-space position, returns one or more fine-grained data items along the series that closely match the data item corresponding to the given point in 
		/// world space. This refers to the case where a consolidated data object is being displayed by a series, and wherein some number (e.g. 5) of fine-grained
		/// elements are represented by a single data item in the series item source. For a range series, the x-axis is a category axis, 
		/// containing a valid x but a range of y values, so this method will compute a y position
		/// at the x-value, take the point along the series at the exact point, map it to the fine-grained dataset if one is available, and if so, use
		/// its minimum and maximum y to build a set of bounding boxes available for the consolidated data. If no fine-grained data is available (e.g. the source
		/// data has not been consolidated) or the x-value is out-of-range, the return value will be null.
		/// </summary>
		/// <param name="pixelPosition">A series-space position.</param>
		/// <returns>A collection of world-space bounding boxes for the fine-grained series data corresponding to the current set of items being referenced by the item source.</returns>
		public InfragisticsRt.Rect[] GetSeriesValueFineGrainedBoundingBoxesFromSeriesPixel(InfragisticsRt.Point pixelPosition)
		{
			// Converted element by element, the same as GetSeriesValueFineGrainedBoundingBoxes.
			return Infragistics.Portable.Runtime.WidgetUtilities.Convert<Infragistics.Portable.Rect, Infragistics.Core.Rect>(this.Implementation.GetSeriesValueFineGrainedBoundingBoxesFromSeriesPixel(Infragistics.Core.APIConverter.Convert(pixelPosition)), rect => Infragistics.Core.APIConverter.Convert(rect));
		}
		#endregion

		#region GetSeriesValueFromSeriesPixel
		/// <summary>
		/// Given a position in series space along the category axis, returns a value ocurring at or following that position from the series item data. This would be useful, for example,
		/// when mapping a position along a category axis to a y-value.
		/// </summary>
		/// <param name="mouse">A position in series space along the category axis from which to derive a value.</param>
		/// <param name="useInterpolation">A bool that indicates whether interpolation should be used.</param>
		/// <param name="skipUnknowns">A bool that indicates whether to skip any null or nan data items.</param>
		/// <returns>A value corresponding to the position.</returns>
		public double GetSeriesValueFromSeriesPixel(InfragisticsRt.Point mouse, bool useInterpolation, bool skipUnknowns)
		{
			return this.Implementation.GetSeriesValueFromSeriesPixel(Infragistics.Core.APIConverter.Convert(mouse), useInterpolation, skipUnknowns);
		}
		#endregion

		#region GetSeriesValueMarkerBoundingBox
		/// <summary>
		/// True bounding box using Marker Bounding rectangles.
		/// </summary>
		/// <param name="world">World location</param>
		/// <returns>Rectangle of the largest Marker Template.</returns>
		public InfragisticsRt.Rect GetSeriesValueMarkerBoundingBox(InfragisticsRt.Point world)
		{
			return Infragistics.Core.APIConverter.Convert(this.Implementation.GetSeriesValueMarkerBoundingBox(Infragistics.Core.APIConverter.Convert(world)));
		}
		#endregion

		#region GetSeriesValueMarkerBoundingBoxFromSeriesPixel
		/// <summary>
		/// True bounding box using Marker Bounding rectangles.
		/// </summary>
		/// <param name="pixelPosition">Series space location.</param>
		/// <returns>Rectangle of the largest Marker Template.</returns>
		public InfragisticsRt.Rect GetSeriesValueMarkerBoundingBoxFromSeriesPixel(InfragisticsRt.Point pixelPosition)
		{
			return Infragistics.Core.APIConverter.Convert(this.Implementation.GetSeriesValueMarkerBoundingBoxFromSeriesPixel(Infragistics.Core.APIConverter.Convert(pixelPosition)));
		}
		#endregion

		#region GetSeriesValuePosition
		/// <summary>
		/// Given a position along the category axis, returns the position of the series value that most closely matches it.
		/// </summary>
		/// <param name="world">A position along the category axis from which to derive an outgoing position.</param>
		/// <param name="useInterpolation">A bool that indicates whether interpolation should be used.</param>
		/// <param name="skipUnknowns">A bool that indicates whether to skip any null or nan data items.</param>
		/// <returns>A series position corresponding to the given world position.</returns>
		public InfragisticsRt.Point GetSeriesValuePosition(InfragisticsRt.Point world, bool useInterpolation, bool skipUnknowns)
		{
			return Infragistics.Core.APIConverter.Convert(this.Implementation.GetSeriesValuePosition(Infragistics.Core.APIConverter.Convert(world), useInterpolation, skipUnknowns));
		}
		#endregion

		#region GetSeriesValuePositionFromSeriesPixel
		/// <summary>
		/// Given a series space position, returns the position of the series value that most closely matches it.
		/// </summary>
		/// <param name="mouse">A position in series space from which to derive an outgoing position.</param>
		/// <param name="useInterpolation">A bool that indicates whether interpolation should be used.</param>
		/// <param name="skipUnknowns">A bool that indicates whether to skip any null or nan data items.</param>
		/// <returns>A series position corresponding to the given series position.</returns>
		public InfragisticsRt.Point GetSeriesValuePositionFromSeriesPixel(InfragisticsRt.Point mouse, bool useInterpolation, bool skipUnknowns)
		{
			return Infragistics.Core.APIConverter.Convert(this.Implementation.GetSeriesValuePositionFromSeriesPixel(Infragistics.Core.APIConverter.Convert(mouse), useInterpolation, skipUnknowns));
		}
		#endregion

		#region ILegendSeries.Container
		/// <summary>
		/// Returned from the engine as-is, with no wrapper mapping, unlike Legend and SeriesViewer.
		/// </summary>
		ILegendOwner ILegendSeries.Container
		{
			get { return ((Infragistics.Core.Controls.Charts.ILegendSeries)this.Implementation).Container; }
		}
		#endregion

		#region ILegendSeries.HasSubItems
		bool ILegendSeries.HasSubItems
		{
			// Returned from the engine as-is.
			get { return ((Infragistics.Core.Controls.Charts.ILegendSeries)this.Implementation).HasSubItems; }
		}
		#endregion

		#region ILegendSeries.ForSubItems
		/// <summary>
		/// Applies an action over the sub items of that series
		/// </summary>
		/// <param name="action">action delegate</param>
		void ILegendSeries.ForSubItems(Action<object> action)
		{
			((Infragistics.Core.Controls.Charts.ILegendSeries)this.Implementation).ForSubItems(action);
		}
		#endregion
		#region MMA
		/// <summary>
		/// Perform a monthly moving average computation
		/// </summary>
		/// <param name="sequence">values to average</param>
		/// <param name="period">period over which to average</param>
		/// <returns>the result of the computation</returns>
		public static System.Collections.Generic.IEnumerable<double> MMA(System.Collections.Generic.IEnumerable<double> sequence, int period)
		{
			return Infragistics.Controls.Charts.Implementation.Series.MMA(sequence, period);
		}
		#endregion

		#region MoveCursorPoint
		/// <summary>
		/// Simulates a cursor movement at the given series space position
		/// </summary>
		/// <param name="point">a point in series space</param>
		public void MoveCursorPoint(InfragisticsRt.Point point)
		{
			this.Implementation.MoveCursorPoint(Infragistics.Core.APIConverter.Convert(point));
		}
		#endregion

		#region MovingSum
		/// <summary>
		/// Perform a moving sum computation
		/// </summary>
		/// <param name="sequence">values to average</param>
		/// <param name="period">period over which to average</param>
		/// <returns>the result of the computation</returns>
		public static System.Collections.Generic.IEnumerable<double> MovingSum(System.Collections.Generic.IEnumerable<double> sequence, int period)
		{
			return Infragistics.Controls.Charts.Implementation.Series.MovingSum(sequence, period);
		}
		#endregion

		#region NotifyVisualPropertiesChanged
		/// <summary>
		/// Forces the series to update it's visual properties
		/// </summary>
		/// <remarks>
		/// This is most useful when programmatically overriding property accessors for series properties like Brush.
		/// </remarks>
		public void NotifyVisualPropertiesChanged()
		{
			this.Implementation.NotifyVisualPropertiesChanged();
		}
		#endregion

		#region RenderSeries
		/// <summary>
		/// Forces the series to perform an update.
		/// </summary>
		/// <remarks>
		/// More specifically this method forces the following: 
		/// - mapping the items source to the series
		/// - updating the Series View subsystems and visual pipeline (e.g. Annotation Layer Rebuilding, SeriesViewer Viewport Recalcuations, Axis Tick Scale Updates) 
		/// - ScaleUpdatedgenerated events (and therefore geometry updates to visual sub categories such as Annotation Layer)
		/// - updating the Axis Markers
		/// - updating the Series Visual Data update
		/// If animate is false and there is no ongoing series transition, the rendering will be delayed by one synchronization pass.
		/// If there is no need to synchronize the completion of the rendering (e.g. there are no trigger scheduled) the method might return before
		/// it has completed. Use the SeriesViewer.SynchronizeRender at such points to ensure that the rendering is complete before proceeding.
		/// </remarks>
		public void RenderSeries(bool animate)
		{
			// Forwarded directly. As the remarks say, the call may return before rendering
			// completes.
			this.Implementation.RenderSeries(animate);
		}
		#endregion

		#region ReplayTransitionIn
		/// <summary>
		/// Forces the series to replay a transition animation.
		/// </summary>
		/// <remarks>
		/// The animation is forced regardless of the actual reason the series had changed (the series might have not changed at all.)
		///  The current implementation re-renders the series using transitions that generate Y-coordinates
		/// that slowly interpolate from coordinates at the top of the viewport to the current coordinates. It, however, does 
		/// not update opacity related to mouse hover transitions which are unrelated.
		/// </remarks>
		public void ReplayTransitionIn()
		{
			this.Implementation.ReplayTransitionIn();
		}
		#endregion

		#region ResolveLegendIndex
		/// <summary>
		/// Finds the raw index into the Legend's IList Items where this series renders and ILegendItem content.
		/// </summary>
		/// <returns>The raw index where this series renders an ILegendItem content into the Legend's PanelItems collection. -1 if it does not.</returns>
		public int ResolveLegendIndex()
		{
			// A result of -1 means the series renders no legend item.
			return this.Implementation.ResolveLegendIndex();
		}
		#endregion

		#region ScrollIntoView
		/// <summary>
		/// If the item is in the response/visible window, scroll to it. Otherwise do nothing. 
		/// </summary>
		/// <param name="item">item to ensure visible</param>
		/// <returns>true if the item is in the response window</returns>
		public bool ScrollIntoView(object item)
		{
			return this.Implementation.ScrollIntoView(item);
		}
		#endregion

		#region SetNegativeColors
		/// <summary>
		/// Sets the negative brush and negative outline of this series
		/// </summary>
		/// <param name="negativeBrush">negativeBrush brush</param>
		/// <param name="negativeOutline">negativeOutline brush</param>
		public void SetNegativeColors(InfragisticsGraphics.Brush negativeBrush, InfragisticsGraphics.Brush negativeOutline)
		{
			// Each brush is converted separately, then both go to the engine in one call.
			this.Implementation.SetNegativeColors(Infragistics.Core.APIConverter.Convert(negativeBrush), Infragistics.Core.APIConverter.Convert(negativeOutline));
		}
		#endregion

		#region SimulateHover
		/// <summary>
		/// Simulates a hover at the given series space position
		/// </summary>
		/// <param name="point">a point in series space</param>
		public void SimulateHover(InfragisticsRt.Point point)
		{
			this.Implementation.SimulateHover(Infragistics.Core.APIConverter.Convert(point));
		}
		#endregion

		#region SMA
		/// <summary>
		/// Perform a simple moving average computation
		/// </summary>
		/// <param name="sequence">values to average</param>
		/// <param name="period">period over which to average</param>
		/// <returns>the result of the computation</returns>
		public static System.Collections.Generic.IEnumerable<double> SMA(System.Collections.Generic.IEnumerable<double> sequence, int period)
		{
			return Infragistics.Controls.Charts.Implementation.Series.SMA(sequence, period);
		}
		#endregion

		#region STDEV
		/// <summary>
		/// Perform a standard deviation computation
		/// </summary>
		/// <param name="sequence">values to average</param>
		/// <param name="period">period over which to average</param>
		/// <returns>the result of the computation</returns>
		public static System.Collections.Generic.IEnumerable<double> STDEV(System.Collections.Generic.IEnumerable<double> sequence, int period)
		{
			return Infragistics.Controls.Charts.Implementation.Series.STDEV(sequence, period);
		}
		#endregion

		#region TestHit
		/// <summary>
		/// Tests the given series space point to see if it falls within the series
		/// </summary>
		/// <param name="position">(x,y) in series space</param>
		/// <returns>true if the point is inside the series</returns>
		public bool TestHit(InfragisticsRt.Point position, bool isFinger)
		{
			// The point is converted to the engine type. isFinger is passed through unchanged.
			return this.Implementation.TestHit(Infragistics.Core.APIConverter.Convert(position), isFinger);
		}
		#endregion

		#region ToWorldPosition
		/// <summary>
		/// Converts a position in series pixel space to the corresponding point in world space.
		/// </summary>
		/// <param name="seriesPoint">A Point in the series pixel space.</param>
		/// <returns>A point corresponding to the same point in the world space of the chart.</returns>
		public InfragisticsRt.Point ToWorldPosition(InfragisticsRt.Point seriesPoint)
		{
			// Converted in both directions, the same as FromWorldPosition.
			return Infragistics.Core.APIConverter.Convert(this.Implementation.ToWorldPosition(Infragistics.Core.APIConverter.Convert(seriesPoint)));
		}
		#endregion

		#region WMA
		/// <summary>
		/// Perform a weighted moving average computation
		/// </summary>
		/// <param name="sequence">values to average</param>
		/// <param name="period">period over which to average</param>
		/// <returns>the result of the computation</returns>
		public static System.Collections.Generic.IEnumerable<double> WMA(System.Collections.Generic.IEnumerable<double> sequence, int period)
		{
			return Infragistics.Controls.Charts.Implementation.Series.WMA(sequence, period);
		}
		#endregion

		#endregion
	}
}
