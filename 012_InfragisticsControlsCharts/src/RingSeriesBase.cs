using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Infragistics.StyleTracking;
using Android.Graphics;
using IG_Brush = Infragistics.Core.Graphics.Brush;
using UnderlyingBrush = Infragistics.Portable.Graphics.Media.Brush;
using Style = Infragistics.Portable.Components.UI.Style;
using Infragistics.Controls.Charts.Util;
using Android.Util;
using Android.Graphics.Drawables;
using Android.Views;
using Infragistics.Core.Graphics;
using Infragistics.Controls.Charts.Activity;
using Infragistics.Controls.Charts.Util.Activity;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.DataSources;
using ILegendSeries = Infragistics.Core.Controls.Charts.ILegendSeries;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Provides additional methods for the <see cref="RingSeriesBase"/> class.
	/// </summary>
     public  abstract class RingSeriesBase : ILegendSeries, Infragistics.Portable.Runtime.IWidgetExternalObject, INotifyPropertyChanged
	{
		#region Members
		internal readonly Infragistics.Controls.Charts.Implementation.RingSeriesBase _implementation;        
		private Style _flattenedLeaderLineStyle;
		private Style _flattenedOthersCategoryStyle;
		private Style _flattenedSelectedStyle;
		private PieChartFormatLabelEventHandler _formatLabel;
		private PieChartFormatLabelEventHandler _formatLegendLabel;
		private PropertyUpdatedEventHandler _propertyUpdated;
		#endregion // Members

		#region Constructors
		internal RingSeriesBase(Infragistics.Controls.Charts.Implementation.RingSeriesBase impl)
			: base()
		{           
			{
				_implementation = impl;
				// The back-reference lets the engine reach this wrapper. It is set first so that
				// any notification raised during the rest of construction can find it.
				_implementation.ExternalObject = this;
				// The three styles are synced before the engine subscription below. A style the
				// engine already holds is then hooked from the start, and its member changes are
				// forwarded without waiting for a style-replaced notification.
				this.SyncFlattenedLeaderLineStyle(false);
				this.SyncFlattenedOthersCategoryStyle(false);
				this.SyncFlattenedSelectedStyle(false);
				// If the engine does not implement INotifyPropertyChanged, only changes inside the
				// three hooked style objects are forwarded.
				INotifyPropertyChanged notifyPropertyChanged = _implementation as INotifyPropertyChanged;

				if (notifyPropertyChanged != null)
				{
					notifyPropertyChanged.PropertyChanged += new PropertyChangedEventHandler(OnImplementation_PropertyChangedImpl);
				}
				// This runs last so that the lambdas capture a fully built series.
				this.OnCreateImplementation();
			}
		}

		/// <summary>
		/// This runs once, before the first instance is built or a static member is used. The Init
		/// call therefore always precedes every wrapper conversion in this class.
		/// </summary>
		static RingSeriesBase()
		{
			DataChartExternalObjectRegistration.Init();
		}
        #endregion // Constructors

        #region Properties

        #region Public Properties

        /// <summary>
        /// Gets or sets the color of the slices for the series.
        /// </summary>
        public BrushCollection Brushes
        {
            get
            {
                // The engine's collection is returned through its external wrapper. The setter
                // unwraps the value before storing it.
                return (BrushCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Brushes);
            }
            set
            {
                this.Implementation.Brushes = (Infragistics.Portable.BrushCollection)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
            }
        }

        /// <summary>
        /// Returns the chart to which this series is bound.
        /// </summary>
        public DoughnutChartView Chart
        {
            get
            {
                // The engine's chart is mapped back to its external view. The series has no setter
                // for it, and the chart is established elsewhere.
                return (DoughnutChartView)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Chart);
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="Brush"/> used for the font when rendering text for 
        /// the labels. 
        /// </summary>
        public IG_Brush FontBrush
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(Implementation.FontBrush);
            }
            set
            {
                Implementation.FontBrush = Infragistics.Core.APIConverter.Convert(value);
            }
        }

        internal Infragistics.Controls.Charts.Implementation.RingSeriesBase Implementation
        { get { return this._implementation; } }

        /// <summary>
        /// The explicit ILegendSeries members delegate to the engine through a cast. They require
        /// the engine object to implement that interface.
        /// </summary>
        Infragistics.Core.Controls.Charts.ILegendOwner ILegendSeries.Container  
        {
             get
            {
                return ((Infragistics.Core.Controls.Charts.ILegendSeries)this.Implementation).Container;
            }
        }

        bool ILegendSeries.HasMarkers  
        {
             get
            {
                return ((Infragistics.Core.Controls.Charts.ILegendSeries)this.Implementation).HasMarkers;
            }
        }

        bool ILegendSeries.HasSubItems  
        {
             get
            {
                return ((Infragistics.Core.Controls.Charts.ILegendSeries)this.Implementation).HasSubItems;
            }
        }

        bool ILegendSeries.IsStacked  
        {
             get
            {
                return ((Infragistics.Core.Controls.Charts.ILegendSeries)this.Implementation).IsStacked;
            }
        }

        bool ILegendSeries.IsUsableInLegend  
        {
             get
            {
                return ((Infragistics.Core.Controls.Charts.ILegendSeries)this.Implementation).IsUsableInLegend;
            }
        }

        bool ILegendSeries.IsVertical  
        {
             get
            {
                return ((Infragistics.Core.Controls.Charts.ILegendSeries)this.Implementation).IsVertical;
            }
        }
       

        /// <summary>
        /// Gets or sets whether chart surface interaction events are disabled.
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


        #region ItemsSource

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        public System.Collections.IEnumerable ItemsSource
        {
            get
            {
                return this.Implementation.ItemsSource;
            }
            set
            {
                this.Implementation.ItemsSource = value;
            }
        }
        #endregion //ItemsSource
        object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
        { get { return this.Implementation; } }
        /// <summary>
        /// Gets/sets the extent (thickness) of labels.
        /// </summary>
        
        public double LabelExtent
        {
            get
            {
                // The engine keeps the label extent in pixels, and this property converts to and
                // from dips.
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.LabelExtent);
            }
            set
            {
                this.Implementation.LabelExtent = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
        }
        /// <summary>
        /// Sets the extent (thickness) of labels.
        /// </summary>
        public void SetLabelExtent(ComplexUnitType unit, double value)
        {
            // The value is converted from the given unit to pixels. Reading LabelExtent afterwards
            // returns dips, not the unit used here.
            this.Implementation.LabelExtent = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
        /// <summary>
        /// Gets or sets the <see cref="string"/> name of the
        /// property on the underlying data item that also provides 
        /// the content for the labels. 
        /// </summary>
        public string LabelMemberPath
        {
            get
            {
                return Implementation.LabelMemberPath;
            }
            set
            {
                Implementation.LabelMemberPath = value;
            }
        }       

        /// <summary>
        /// Gets the position of the labels. 
        /// </summary>
        public LabelsPosition LabelsPosition
        {
            get
            {
                return (Infragistics.Controls.Charts.LabelsPosition)Implementation.LabelsPosition;
            }
            set
            {
                Implementation.LabelsPosition = (Infragistics.Controls.Charts.Implementation.LabelsPosition)value;
            }
        }



        /// <summary>
        /// Gets or sets the fill to apply to the leader lines.
        /// </summary>
        public IG_Brush LeaderLineFill
        {
            get
            {   
                // Reads tolerate a missing style and return the converted default brush. The write
                // below goes through LazyLeaderLineStyle instead of LeaderLineStyle.
                UnderlyingBrush externalValue = Implementation.LeaderLineStyle != null ? Implementation.LeaderLineStyle.Fill : default(UnderlyingBrush);
                return Infragistics.Core.APIConverter.Convert(externalValue);
            }
            set
            {
                Implementation.LazyLeaderLineStyle.Fill = Infragistics.Core.APIConverter.Convert(value);
            }
        }
               

                
        /// <summary>
        /// Gets or sets the margin that separates a leader line and its label.
        /// </summary>
        public double LeaderLineMargin
        {
            get
            {
                // The leader-line margin is stored in pixels and exposed in dips.
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.LeaderLineMargin);
            }
            set
            {
                this.Implementation.LeaderLineMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
        }
        /// <summary>
        /// Sets the margin that separates a leader line and its label.
        /// </summary>
        public void SetLeaderLineMargin(ComplexUnitType unit, double value)
        {
            // The value is converted from the given unit to pixels. The LeaderLineMargin getter
            // reports dips.
            this.Implementation.LeaderLineMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }


        /// <summary>
        /// Gets or sets the opacity percent of each leader line.
        /// </summary>
        public double LeaderLineOpacity
        {
            get
            {
                // With no style, or with Opacity unset, NaN is returned instead of 0, so "unset"
                // stays distinct from fully transparent. Opacity is never unit-converted.
                double? externalValue = Implementation.LeaderLineStyle != null ? Implementation.LeaderLineStyle.Opacity : default(double?);
                return externalValue ?? double.NaN;
            }
            set
            {
                Implementation.LazyLeaderLineStyle.Opacity = value;
            }
        }


        /// <summary>
        /// Gets or sets the stroke to apply to the leader lines.
        /// </summary>
        public IG_Brush LeaderLineStroke
        {
            get
            {
                UnderlyingBrush externalValue = Implementation.LeaderLineStyle != null ? Implementation.LeaderLineStyle.Stroke : default(UnderlyingBrush);
                return Infragistics.Core.APIConverter.Convert(externalValue);
            }
            set
            {
                Implementation.LazyLeaderLineStyle.Stroke = Infragistics.Core.APIConverter.Convert(value);
            }
        }
                      

        /// <summary>
        /// Gets or sets the stroke thickness of each leader line.
        /// </summary>
        public double LeaderLineStrokeThickness
        {
            get
            {
                // An unset thickness becomes NaN before the pixel-to-dip conversion. The engine
                // keeps the value in pixels while this property speaks dips.
                double? externalValue = Implementation.LeaderLineStyle != null ? Implementation.LeaderLineStyle.StrokeThickness : default(double?);
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, externalValue ?? double.NaN);
            }
            set
            {
                // The value is stored in pixels. For example, 2 dip on a screen where one dip is 3
                // pixels is stored as 6, and it reads back as 2.
                Implementation.LazyLeaderLineStyle.StrokeThickness = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
        }
        /// <summary>
        /// Sets the stroke thickness of each leader line.
        /// </summary>
        public void SetLeaderLineStrokeThickness(ComplexUnitType unit, double value)
        {
            // Any unit is accepted here, but the getter always reports dips. For example, 6 pixels
            // set here at 3 pixels per dip reads back as 2.
            this.Implementation.LazyLeaderLineStyle.StrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Gets or sets the LeaderLineType to display for the slices.
        /// </summary>       
        public LeaderLineType LeaderLineType
        {
            get
            {
                return (Infragistics.Controls.Charts.LeaderLineType)this.Implementation.LeaderLineType;
            }
            set
            {
                this.Implementation.LeaderLineType = (Infragistics.Controls.Charts.Implementation.LeaderLineType)value;
            }
        }

        /// <summary>
        /// Gets/sets the leader line visibility.
        /// </summary>
        
        public Infragistics.Core.Visibility LeaderLineVisibility
        {
            get
            {
                return (Infragistics.Core.Visibility)Implementation.LeaderLineVisibility;
            }
            set
            {

                Implementation.LeaderLineVisibility = (Infragistics.Portable.Components.UI.Visibility)value;
            }
        }

        /// <summary>
        /// Gets the Legend instance bound to this series.
        /// </summary>
        [Infragistics.WinMDPropertyToObjectType]
        
        public LegendBase Legend
        {
            get
            {
                return (LegendBase)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Legend);
            }
            set
            {
                // The external legend is unwrapped to the engine's legend type before it is
                // stored.
                this.Implementation.Legend = (Infragistics.Controls.Charts.Implementation.LegendBase)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
            }
        }
        /// <summary>Gets or sets the LegendLabelMemberPath property.</summary>
        /// <remarks>
         /// <para class="body">
        /// Use this property to specify a default mapping between a legend data source field and the legend label column. 
        /// </para>
         /// </remarks>
        
        public string LegendLabelMemberPath
        {
            get
            {
                return Implementation.LegendLabelMemberPath;
            }
            set
            {
                Implementation.LegendLabelMemberPath = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the series.
        /// </summary>
        public string Name
        {
            get
            {
                // Name lives on the engine object as a FrameworkElement, so the engine must derive
                // from it for this cast to succeed.
                return ((Infragistics.Portable.Components.UI.FrameworkElement)this.Implementation).Name;
            }
            set
            {
                ((Infragistics.Portable.Components.UI.FrameworkElement)this.Implementation).Name = value;
            }
        }


        /// <summary>
        /// Gets or sets a fill color to be used when the series has an "Others" category.
        /// </summary>
         /// <remarks>
         /// <para class="body">
        /// By default the container will assign the OthersCategoryFill from a collection of
        /// default brushes provided in the container. Setting this property will override the brush
        /// assigned by the container.
        /// </para>
         /// </remarks>
        public IG_Brush OthersCategoryFill
        {
            get
            {
                // Reads tolerate a missing others-category style. Writes go through
                // LazyOthersCategoryStyle.
                UnderlyingBrush externalValue = Implementation.OthersCategoryStyle != null ? Implementation.OthersCategoryStyle.Fill : default(UnderlyingBrush);
                return Infragistics.Core.APIConverter.Convert(externalValue);
            }
            set
            {
                Implementation.LazyOthersCategoryStyle.Fill = Infragistics.Core.APIConverter.Convert(value);
            }
        }

       

        /// <summary>
        /// Gets or sets the opacity percent of the Others category slice.
        /// </summary>
        public double OthersCategoryOpacity
        {
            get
            {
                // NaN is returned when the others-category style or its Opacity is unset.
                double? externalValue = Implementation.OthersCategoryStyle != null ? Implementation.OthersCategoryStyle.Opacity : default(double?);
                return externalValue ?? double.NaN;
            }
            set
            {
                Implementation.LazyOthersCategoryStyle.Opacity = value;
            }
        }


        /// <summary>
        /// Gets or sets the color to be used as the border of the Others category slice.
        /// </summary>
        /// <remarks>
         /// <para class="body">
        /// By default the container will assign the OthersCategoryStroke from a collection of
        /// default brushes provided in the container. Setting this property will override the brush
        /// assigned by the container.
        /// </para>
         /// </remarks>
        public IG_Brush OthersCategoryStroke
        {
            get
            {
                UnderlyingBrush externalValue = Implementation.OthersCategoryStyle != null ? Implementation.OthersCategoryStyle.Stroke : default(UnderlyingBrush);
                return Infragistics.Core.APIConverter.Convert(externalValue);
            }
            set
            {
                Implementation.LazyOthersCategoryStyle.Stroke = Infragistics.Core.APIConverter.Convert(value);
            }
        }

       

        /// <summary>
        /// Gets or sets the stroke thickness of each Others category slice.
        /// </summary>
        public double OthersCategoryStrokeThickness
        {
            get
            {
                // An unset thickness is passed to the dip conversion as NaN. Stored values are
                // pixels.
                double? externalValue = Implementation.OthersCategoryStyle != null ? Implementation.OthersCategoryStyle.StrokeThickness : default(double?);
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, externalValue ?? double.NaN);
            }
            set
            {
                Implementation.LazyOthersCategoryStyle.StrokeThickness = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
        }
        /// <summary>
        /// Sets the stroke thickness of each Others category slice.
        /// </summary>
        public void SetOthersCategoryStrokeThickness(ComplexUnitType unit, double value)
        {
            // The value is converted from the given unit to pixels. The getter reports dips.
            this.Implementation.LazyOthersCategoryStyle.StrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>Gets or sets the OthersCategoryText property.</summary>
        /// <remarks>
         /// <para class="body">
        /// The OthersCategoryText property defines the text to be used when generating the 
        /// "Others" category.  
        /// <seealso cref="OthersCategoryType"/> 
        /// </para>
         /// </remarks>
        
        public string OthersCategoryText
        {
            get
            {
                return Implementation.OthersCategoryText;
            }
            set
            {
                Implementation.OthersCategoryText = value;
            }
        }

       



        /// <summary>Gets or sets the OthersCategoryThreshold property.</summary>
        /// <remarks>
         /// <para class="body">
        /// The OthersCategoryThreshold property defines the value threshold amount for an 
        /// item to be moved into the "Others" category.  
        /// <seealso cref="OthersCategoryType"/> 
        /// </para>
         /// </remarks>
        
        public double OthersCategoryThreshold
        {
            get
            {
                return Implementation.OthersCategoryThreshold;
            }
            set
            {
                Implementation.OthersCategoryThreshold = value;
            }
        }



        /// <summary>
        /// Gets or sets the how to calculate the "Others" category
        /// </summary>        
        public OthersCategoryType OthersCategoryType
        {
            get
            {
                return (Infragistics.Controls.Charts.OthersCategoryType)Implementation.OthersCategoryType;
            }
            set
            {
                Implementation.OthersCategoryType = (Infragistics.Controls.Charts.Implementation.OthersCategoryType)value;
            }
        }



        /// <summary>
        /// Gets or sets the collection of outline colors to use for the slices
        /// </summary>
        public BrushCollection Outlines
        {
            get
            {
                return (BrushCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Outlines);
            }
            set
            {
                this.Implementation.Outlines = (Infragistics.Portable.BrushCollection)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
            }
        }

        /// <summary>
        /// Gets or sets the ratio used to calculate the radius based on the entire pie series radius.
        /// </summary>
        
         public double RadiusFactor
		{
			get
			{
                return (double)Implementation.RadiusFactor;
			}
			set
			{
                Implementation.RadiusFactor = (double)value;
            }
		}

        /// <summary>
        /// Gets or sets the Fill to apply to any selected pie slices.
        /// </summary>        
        public IG_Brush SelectedSliceFill
        {
            get
            {
                // Reads tolerate a missing selected style. Writes go through LazySelectedStyle.
                UnderlyingBrush externalValue = Implementation.SelectedStyle != null ? Implementation.SelectedStyle.Fill : default(UnderlyingBrush);
                return Infragistics.Core.APIConverter.Convert(externalValue);
            }
            set
            {
                Implementation.LazySelectedStyle.Fill = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        
        

        /// <summary>
        /// Gets or sets the opacity percent of each selected slice.
        /// </summary>
        public double SelectedSliceOpacity
        {
            get
            {
                // NaN is returned when the selected style or its Opacity is unset.
                double? externalValue = Implementation.SelectedStyle != null ? Implementation.SelectedStyle.Opacity : default(double?);
                return externalValue ?? double.NaN;
            }
            set
            {
                Implementation.LazySelectedStyle.Opacity = value;
            }
        }

               
        /// <summary>
        /// Gets or sets the Stroke to apply to any selected pie slices.
        /// </summary>
        public IG_Brush SelectedSliceStroke
        {
            get
            {
                UnderlyingBrush externalValue = Implementation.SelectedStyle != null ? Implementation.SelectedStyle.Stroke : default(UnderlyingBrush);
                return Infragistics.Core.APIConverter.Convert(externalValue);
            }
            set
            {
                Implementation.LazySelectedStyle.Stroke = Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the StrokeThickness to apply to any selected pie slices.
        /// </summary>
        public double SelectedSliceStrokeThickness
        {
            get
            {
                // An unset thickness is passed to the dip conversion as NaN. Stored values are
                // pixels.
                double? externalValue = Implementation.SelectedStyle != null ? Implementation.SelectedStyle.StrokeThickness : default(double?);
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, externalValue ?? double.NaN);
            }
            set
            {
                Implementation.LazySelectedStyle.StrokeThickness = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
        }
        /// <summary>
        /// Sets the StrokeThickness to apply to any selected pie slices.
        /// </summary>
        public void SetSelectedSliceStrokeThickness(ComplexUnitType unit, double value)
        {
            // The value is converted from the given unit to pixels. The getter reports dips.
            this.Implementation.LazySelectedStyle.StrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Gets or sets the start angle in radians of the pie series.
        /// </summary>
        
        public double StartAngle
		{
			get
			{
                return Implementation.StartAngle;
			}
			set
			{
                Implementation.StartAngle = value;
            }
		}

        /// <summary>
        /// Gets or sets the <see cref="string"/> name of the <see cref="Double"/> property on the underlying data item that provides 
        /// the pie slice values.
        /// </summary>
        
         public string ValueMemberPath
		{
			get
			{
				return Implementation.ValueMemberPath                   ;
			}
			set
			{
                Implementation.ValueMemberPath = value;
            }
		}
      #endregion //Public Properties       
        #endregion // Properties 

        #region Methods
        void ILegendSeries.ForSubItems(Action<object> action)
        {
            ((Infragistics.Core.Controls.Charts.ILegendSeries)this.Implementation).ForSubItems(action);
        }

        int ILegendSeries.ResolveLegendIndex()
        {
            return ((Infragistics.Core.Controls.Charts.ILegendSeries)this.Implementation).ResolveLegendIndex();
        }


        private void OnCreateImplementation()
        {
            // The factories read this.Chart when they are invoked, not when they are installed.
            // The series must be attached to a chart by then, or the Context access fails.
            this.Implementation.View.CreateLegendBadgeContainer = () =>
            {
                return new RenderingContainer(this.Chart.Context);
            };

            this.Implementation.CreateLegendItemContent = () =>
            {
                return new DefaultLegendItemContent(new LegendItemAdapter(this.Chart.Context), this.Chart.Context);
            };
        }

        private void OnImplementation_PropertyChangedImpl(object sender, PropertyChangedEventArgs e)
        {
            this.OnImplementation_PropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Maps a change reported by the engine onto this wrapper's own PropertyChanged. Names not
        /// listed below are dropped, so a new public property that should notify needs a case here.
        /// </summary>
        internal virtual void OnImplementation_PropertyChanged(string propertyName)
        {			
			// A null or empty name follows the INotifyPropertyChanged convention for "everything
			// changed". All three style hooks are re-synced, because any style object may have
			// been swapped, and the empty name is passed on so listeners refresh everything.
			if (String.IsNullOrEmpty (propertyName))
			{
				this.SyncFlattenedLeaderLineStyle(false);
				this.SyncFlattenedOthersCategoryStyle(false);
				this.SyncFlattenedSelectedStyle(false);
                this.OnPropertyChanged("");
				return;
			}

			switch (propertyName)
			{               				
				// The style object is not a public property of this wrapper; it surfaces as four
				// flattened properties. Replacing the style moves the hook to the new object and
				// raises all four names, since every flattened value may differ.
				case "SelectedStyle":
					this.SyncFlattenedSelectedStyle(false);
					this.OnPropertyChanged("SelectedSliceFill"); 
					this.OnPropertyChanged("SelectedSliceStroke");
					this.OnPropertyChanged("SelectedSliceStrokeThickness");
					this.OnPropertyChanged("SelectedSliceOpacity");
					break;
				case "LeaderLineStyle":
					this.SyncFlattenedLeaderLineStyle(false);
					this.OnPropertyChanged("LeaderLineFill"); 
					this.OnPropertyChanged("LeaderLineStroke");
					this.OnPropertyChanged("LeaderLineStrokeThickness");
					this.OnPropertyChanged("LeaderLineOpacity");
					break;
				case "OthersCategoryStyle":
					this.SyncFlattenedOthersCategoryStyle(false);
					this.OnPropertyChanged("OthersCategoryFill"); 
					this.OnPropertyChanged("OthersCategoryStroke");
					this.OnPropertyChanged("OthersCategoryStrokeThickness");
					this.OnPropertyChanged("OthersCategoryOpacity");
					break;
				case "Brushes":
				case "Chart":
				case "FontBrush":
				case "Infragistics.Core.Controls.Charts.ILegendSeries.Container":
				case "Infragistics.Core.Controls.Charts.ILegendSeries.HasMarkers":
				case "Infragistics.Core.Controls.Charts.ILegendSeries.HasSubItems":
				case "Infragistics.Core.Controls.Charts.ILegendSeries.IsStacked":
				case "Infragistics.Core.Controls.Charts.ILegendSeries.IsUsableInLegend":
				case "Infragistics.Core.Controls.Charts.ILegendSeries.IsVertical":
				case "IsSurfaceInteractionDisabled":
				case "ItemsSource":
				case "LabelExtent":
				case "LabelMemberPath":
				case "LabelsPosition":
				case "LeaderLineMargin":
				case "LeaderLineType":
				case "LeaderLineVisibility":
				case "Legend":
				case "LegendLabelMemberPath":
				case "OthersCategoryText":
				case "OthersCategoryThreshold":
				case "OthersCategoryType":
				case "Outlines":
				case "RadiusFactor":
				case "StartAngle":
				case "ValueMemberPath":
                    // The name is forwarded unchanged, so each case must spell the public property
                    // exactly, including the fully qualified explicit ILegendSeries names.
                    this.OnPropertyChanged(propertyName);
                    break;
			}
		}

        /// <summary>Raises the <see cref="PropertyChanged"/> event.</summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied to a local so that an unsubscribe between the null check and
            // the call cannot leave a null invocation.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        /// <summary>
        /// Updates the container that the legend series refers to.
        /// </summary>
        /// <param name="container"></param>
        public void ProvideContainer(object container)
        {
            // The container is handed to the engine as given, without conversion.
            this.Implementation.ProvideContainer(container);
        }
       

        #region Flattened Ownership
		/// <summary>
		/// Translates a change inside the leader-line style into the matching flattened property
		/// name. Other style members have no flattened counterpart, so they are ignored.
		/// </summary>
		private void OnFlattenedLeaderLineStylePropChanged(object sender, PropertyChangedEventArgs e)
		{
            switch(e.PropertyName)
            {
                case "Fill":
                    this.OnPropertyChanged("LeaderLineFill");
                    break;
                case "Opacity":
                    this.OnPropertyChanged("LeaderLineOpacity");
                    break;
                case "Stroke":
                    this.OnPropertyChanged("LeaderLineStroke");
                    break;
                case "StrokeThickness":
                    this.OnPropertyChanged("LeaderLineStrokeThickness");
                    break;
            }			
		}			
        private void SyncFlattenedLeaderLineStyle(bool forceUnhook)
		{
			Style olddst = this._flattenedLeaderLineStyle;
			// Passing true detaches from the current style and clears the field, whatever style
			// the engine holds.
			Style newdst = forceUnhook ? null : this.Implementation.LeaderLineStyle;
			// Reference equality makes the sync idempotent. Calling it again with the same style
			// neither subscribes a second handler nor raises duplicate notifications.
			if (olddst == newdst)
				return;
			// The handler is removed from the old style before the field moves. Otherwise a
			// replaced style would keep raising changes through this series and stay reachable
			// from it.
			INotifyPropertyChanged oldi;
			if (null != (oldi = olddst as INotifyPropertyChanged))
			{
				oldi.PropertyChanged -= this.OnFlattenedLeaderLineStylePropChanged;
			}
			this._flattenedLeaderLineStyle = newdst;
			INotifyPropertyChanged newi;
			if (null != (newi = newdst as INotifyPropertyChanged))
			{
				newi.PropertyChanged += this.OnFlattenedLeaderLineStylePropChanged;
			}
		}
		/// <summary>
		/// Translates a change inside the others-category style into the matching flattened
		/// property name. Unlisted style members are ignored.
		/// </summary>
		private void OnFlattenedOthersCategoryStylePropChanged(object sender, PropertyChangedEventArgs e)
		{
            switch (e.PropertyName)
            {
                case "Fill":
                    this.OnPropertyChanged("OthersCategoryFill");
                    break;
                case "Opacity":
                    this.OnPropertyChanged("OthersCategoryOpacity");
                    break;
                case "Stroke":
                    this.OnPropertyChanged("OthersCategoryStroke");
                    break;
                case "StrokeThickness":
                    this.OnPropertyChanged("OthersCategoryStrokeThickness");
                    break;
            }			
		}			
        private void SyncFlattenedOthersCategoryStyle(bool forceUnhook)
		{
			Style olddst = this._flattenedOthersCategoryStyle;
			Style newdst = forceUnhook ? null : this.Implementation.OthersCategoryStyle;
			if (olddst == newdst)
				return;
			INotifyPropertyChanged oldi;
			if (null != (oldi = olddst as INotifyPropertyChanged))
			{
				oldi.PropertyChanged -= this.OnFlattenedOthersCategoryStylePropChanged;
			}
			this._flattenedOthersCategoryStyle = newdst;
			INotifyPropertyChanged newi;
			if (null != (newi = newdst as INotifyPropertyChanged))
			{
				newi.PropertyChanged += this.OnFlattenedOthersCategoryStylePropChanged;
			}
		}
		/// <summary>
		/// Translates a change inside the selected-slice style into the matching flattened property
		/// name. Unlisted style members are ignored.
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
                    break;
            }			
		}			
        private void SyncFlattenedSelectedStyle(bool forceUnhook)
		{
			Style olddst = this._flattenedSelectedStyle;
			Style newdst = forceUnhook ? null : this.Implementation.SelectedStyle;
			if (olddst == newdst)
				return;
			INotifyPropertyChanged oldi;
			if (null != (oldi = olddst as INotifyPropertyChanged))
			{
				oldi.PropertyChanged -= this.OnFlattenedSelectedStylePropChanged;
			}
			this._flattenedSelectedStyle = newdst;
			INotifyPropertyChanged newi;
			if (null != (newi = newdst as INotifyPropertyChanged))
			{
				newi.PropertyChanged += this.OnFlattenedSelectedStylePropChanged;
			}
		}			
        #endregion // Flattened Ownership      

        #region Events
        #region FormatLabel
        /// <summary>
        /// The engine's argument object is converted to its external wrapper before handlers see
        /// it. Handlers receive this series as sender rather than the engine object.
        /// </summary>
        private void OnFormatLabel(object sender, Infragistics.Controls.Charts.Implementation.PieChartFormatLabelEventArgs args)
        {
            this.OnFormatLabel((PieChartFormatLabelEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(args));
        }

        /// <summary>Raises the <see cref="FormatLabel"/> event.</summary>
        /// <param name="e">The event objects containing relevant information about the event.</param>
        protected virtual void OnFormatLabel(PieChartFormatLabelEventArgs e)
        {
            // The handler is copied to a local for the same reason as in OnPropertyChanged.
            var handler = _formatLabel;
            if (null != handler)
                handler(this, e);
        }
        /// <summary>
        /// In cases where an entry exists in secondary table for each item in the main table (i.e. a one to one mapping), it may be enough for the main table to 
        /// contain a primary key mapping to the secondary table, while all the properties will reside in the secondary table.  You can use the FormatLabel event,
        /// to dynamically populate a label for each item by looking up the secondary table.
        ///
        /// To do this, setup the series label mapping to a property name in the main table.  The FormatLabel event will populate each item with a different label, based
        /// on a lookup into the secondary table.
        /// </summary>
        /// <remarks>
         /// <para class="body">
        ///  For instance assume that 
        /// we have a source stock table, where each item contains a SecurityId (primary key used to lookup secondary table values).  There is a secondary one to one mapping 
        /// (join table) that contains among other things the SecurityId and the InvestmentCategory from an external API.
        /// 
        /// You could create a label member and map to for example the SecurityId or some arbitrary property name.  
        /// 
        /// In the FormatLabel event, you could then look up this value into the secondary table, to a value of interest, in this case the InvestmentCategory.
        /// The label mapping does not need to exist in the original datasource at all. 
        /// </para>
        /// </remarks>
        public event PieChartFormatLabelEventHandler FormatLabel
        {
            // The engine is subscribed only when the first handler arrives and unsubscribed when
            // the last one leaves. The engine then does no conversion work while nobody listens.
            // Adding null to an empty list leaves it null, so no hook is made.
            add
            {
                PieChartFormatLabelEventHandler oldHandler = this._formatLabel;
                this._formatLabel = oldHandler + value;
                if (null != this._formatLabel && null == oldHandler)
                {
                    this.Implementation.FormatLabel += OnFormatLabel;
                }
                // The engine is told on every add and remove, including ones that do not change
                // whether a hook exists.
                this.Implementation.OnEventChanged("FormatLabel");

            }
            // Delegate subtraction of a handler that was never added leaves the list unchanged.
            // The engine hook is therefore kept unless the list really becomes empty.
            remove
            {
                PieChartFormatLabelEventHandler oldHandler = this._formatLabel;
                this._formatLabel = oldHandler - value;
                if (null == this._formatLabel && null != oldHandler)
                {
                    this.Implementation.FormatLabel -= OnFormatLabel;
                }
                this.Implementation.OnEventChanged("FormatLabel");
            }
        }
        #endregion // FormatLabel
        #region FormatLegendLabel
        /// <summary>
        /// The engine's argument object is converted to its external wrapper, and this series is
        /// the sender, as for FormatLabel.
        /// </summary>
        private void OnFormatLegendLabel(object sender, Infragistics.Controls.Charts.Implementation.PieChartFormatLabelEventArgs args)
        {
            this.OnFormatLegendLabel((PieChartFormatLabelEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(args));
        }

        /// <summary>Raises the <see cref="FormatLegendLabel"/> event.</summary>
        /// <param name="e">The event objects containing relevant information about the event.</param>
        protected virtual void OnFormatLegendLabel(PieChartFormatLabelEventArgs e)
        {
            var handler = _formatLegendLabel;
            if (null != handler)
                handler(this, e);
        }
        /// <summary>
        /// In cases where an entry exists in secondary table for each item in the main table (i.e. a one to one mapping), it may be enough for the main table to 
        /// contain a primary key mapping to the secondary table, while all the properties will reside in the secondary table.  You can use the FormatLegendLabel event,
        /// to dynamically populate a label for each item by looking up the secondary table.
        ///
        /// To do this, setup the series legend label mapping to a property name in the main table.  The FormatLegendLabel event will populate each item with a different label, based
        /// on a lookup into the secondary table.
        /// </summary>
        /// <remarks>
         /// <para class="body">
        ///  For instance assume that 
        /// we have a source stock table, where each item contains a SecurityId (primary key used to lookup secondary table values).  There is a secondary one to one mapping 
        /// (join table) that contains among other things the SecurityId and the InvestmentCategory from an external API.
        /// 
        /// You could create a label member and map to for example the SecurityId or some arbitrary property name.  
        /// 
        /// In the FormatLegendLabel event, you could then look up this value into the secondary table, to a value of interest, in this case the InvestmentCategory.
        /// The label mapping does not need to exist in the original datasource at all. 
        /// </para>
        /// </remarks>
        public event PieChartFormatLabelEventHandler FormatLegendLabel
        {
            // This uses the same first-handler and last-handler hook rule as FormatLabel, applied
            // to the legend label event.
            add
            {
                PieChartFormatLabelEventHandler oldHandler = this._formatLegendLabel;
                this._formatLegendLabel = oldHandler + value;
                if (null != this._formatLegendLabel && null == oldHandler)
                {
                    this.Implementation.FormatLegendLabel += OnFormatLegendLabel;
                }
                this.Implementation.OnEventChanged("FormatLegendLabel");

            }
            remove
            {
                PieChartFormatLabelEventHandler oldHandler = this._formatLegendLabel;
                this._formatLegendLabel = oldHandler - value;
                if (null == this._formatLegendLabel && null != oldHandler)
                {
                    this.Implementation.FormatLegendLabel -= OnFormatLegendLabel;
                }
                this.Implementation.OnEventChanged("FormatLegendLabel");
            }
        }
        #endregion // FormatLegendLabel
        #region PropertyChanged

        /// <summary>Occurs when a property value changes.</summary>
        /// <remarks>
        /// <para class="body"> The <see cref="PropertyChanged"/> event occurs when a property value changes.</para>
        /// </remarks>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The engine's argument object is converted to the external PropertyUpdatedEventArgs
        /// before public handlers run.
        /// </summary>
        private void OnPropertyUpdated(object sender, Infragistics.Controls.Charts.Implementation.PropertyUpdatedEventArgs e)
        {
            this.OnPropertyUpdated((PropertyUpdatedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }

        /// <summary>Raises the <see cref="PropertyUpdated"/> event.</summary>
        /// <param name="e">The event objects containing relevant information about the event.</param>
        protected virtual void OnPropertyUpdated(PropertyUpdatedEventArgs e)
        {
            var handler = _propertyUpdated;
            if (null != handler)
                handler(this, e);
        }
        /// <summary> Occurs when the specified property is changed. </summary>
        /// <remarks>
        /// <para class="body">The <see cref="PropertyUpdated"/> event occurs when the specified PropertyName 
        /// is changed to help communication to/from the infragistics api.  The general .NET PropertyChanged 
        /// event is the same event that occurs when any property on a class changes.</para>
        /// </remarks>
        public event PropertyUpdatedEventHandler PropertyUpdated
        {
            // This uses the same first-handler and last-handler hook rule as FormatLabel. Only the
            // first subscriber makes the engine raise PropertyUpdated into this wrapper.
            add
            {
                PropertyUpdatedEventHandler oldHandler = this._propertyUpdated;
                this._propertyUpdated = oldHandler + value;
                if (null != this._propertyUpdated && null == oldHandler)
                {
                    this.Implementation.PropertyUpdated += OnPropertyUpdated;
                }
                this.Implementation.OnEventChanged("PropertyUpdated");

            }
            remove
            {
                PropertyUpdatedEventHandler oldHandler = this._propertyUpdated;
                this._propertyUpdated = oldHandler - value;
                if (null == this._propertyUpdated && null != oldHandler)
                {
                    this.Implementation.PropertyUpdated -= OnPropertyUpdated;
                }
                this.Implementation.OnEventChanged("PropertyUpdated");
            }
        }
        #endregion // PropertyUpdated

        #endregion //Events
        #endregion // Methods 
    }
}
