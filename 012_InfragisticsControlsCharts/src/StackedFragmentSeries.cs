namespace Infragistics.Controls.Charts
{
    using System;
    using System.Linq;
    using System.ComponentModel;


    /// <summary>
    /// Public wrapper over the engine's fragment series. Every property reads or writes the engine
    /// object directly. The wrapper keeps no values of its own beyond the engine reference and its
    /// PropertyUpdated handler list.
    /// </summary>
    public class StackedFragmentSeries : Infragistics.Portable.Runtime.IWidgetExternalObject, System.ComponentModel.INotifyPropertyChanged
    {
        #region Members

        /// <summary>
        /// Assigned once in the constructor and never replaced. The engine subscriptions made there
        /// therefore stay attached to the same object this wrapper reports on.
        /// </summary>
        internal readonly Infragistics.Controls.Charts.Implementation.StackedFragmentSeries _implementation;
        private Infragistics.Controls.PropertyUpdatedEventHandler _propertyUpdated;


        #endregion //Members

        #region Constructor

        /// <summary>
        /// Initializes an instance of <see cref="StackedFragmentSeries"/>.
        /// </summary>
        public StackedFragmentSeries()
            : this(new Infragistics.Controls.Charts.Implementation.StackedFragmentSeries())
        {
        }

        #region Internal Constructors\Initialization

        internal StackedFragmentSeries(Infragistics.Controls.Charts.Implementation.StackedFragmentSeries impl)
        {
            this._implementation = impl;
            // Stores this wrapper on the engine object as its external object. This keeps the two
            // paired one-to-one, so code that holds only the engine object can reach this wrapper.
            this._implementation.ExternalObject = this;
            // The engine object is not required to implement INotifyPropertyChanged. If it does
            // not, the cast yields null, nothing is subscribed, and PropertyChanged on this
            // wrapper is never raised from engine changes.
            var notifier = this._implementation as System.ComponentModel.INotifyPropertyChanged;
            if (notifier != null)
            {
                // Nothing ever removes this subscription. The engine object therefore keeps a
                // reference to this wrapper for as long as the engine object lives.
                notifier.PropertyChanged += OnImplementation_PropertyChangedImpl;
            }
        }

        #endregion

        /// <summary>
        /// Runs once for this type, before the first instance is created or a static member is
        /// used. The chart's external-object registration is therefore done before any constructor
        /// above runs.
        /// </summary>
        static StackedFragmentSeries()
        {
            Infragistics.Controls.Charts.DataChartExternalObjectRegistration.Init();
        }
        #endregion

        #region ActualAreaFillOpacity

        /// <summary>
        /// Gets the value representing resolved AreaFillOpacity by ParentOrLocal layering and overriden by assigning it directly to this object.
        /// </summary>
        public double ActualAreaFillOpacity
        {
            get
            {
                return this.Implementation.ActualAreaFillOpacity;
            }
        }

        #endregion
        #region ActualBrush

        /// <summary>
        /// Gets the value indicating actual Brush.
        /// </summary>
        public Infragistics.Core.Graphics.Brush ActualBrush
        {
            get
            {
                // APIConverter maps between the engine brush type and the public Brush. Every
                // brush getter and setter in this class goes through it, in both directions.
                return Infragistics.Core.APIConverter.Convert(this.Implementation.ActualBrush);
            }
        }

        #endregion
        #region ActualLegendItemVisibility

        /// <summary>
        /// Gets the value indicating actual LegendItemVisibility.
        /// </summary>
        public Infragistics.Core.Visibility ActualLegendItemVisibility
        {
            get
            {
                return (Infragistics.Core.Visibility)this.Implementation.ActualLegendItemVisibility;
            }
        }

        #endregion
        #region ActualMarkerBrush

        /// <summary>
        /// Gets the value indicating actual MarkerBrush.
        /// </summary>
        public Infragistics.Core.Graphics.Brush ActualMarkerBrush
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.ActualMarkerBrush);
            }
        }

        #endregion
        #region ActualMarkerOutline

        /// <summary>
        /// Gets the value indicating actual MarkerOutline.
        /// </summary>
        public Infragistics.Core.Graphics.Brush ActualMarkerOutline
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.ActualMarkerOutline);
            }
        }

        #endregion
        #region ActualMarkerType

        /// <summary>
        /// Gets the value indicating actual MarkerType.
        /// </summary>
        public Infragistics.Controls.Charts.MarkerType ActualMarkerType
        {
            get
            {
                return (Infragistics.Controls.Charts.MarkerType)this.Implementation.ActualMarkerType;
            }
        }

        #endregion
        #region ActualOpacity

        /// <summary>
        /// Gets the actual Opacity value.
        /// </summary>
        public double ActualOpacity
        {
            get
            {
                return this.Implementation.ActualOpacity;
            }
        }

        #endregion
        #region ActualOutline

        /// <summary>
        /// Gets the value indicating actual Outline.
        /// </summary>
        public Infragistics.Core.Graphics.Brush ActualOutline
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.ActualOutline);
            }
        }

        #endregion
        #region ActualRadiusX

        /// <summary>
        /// Gets the actual RadiusX value.
        /// </summary>
        public double ActualRadiusX
        {
            get
            {
                return this.Implementation.ActualRadiusX;
            }
        }

        #endregion
        #region ActualRadiusY

        /// <summary>
        /// Gets the actual RadiusY value.
        /// </summary>
        public double ActualRadiusY
        {
            get
            {
                return this.Implementation.ActualRadiusY;
            }
        }

        #endregion
        #region ActualThickness

        /// <summary>
        /// Gets the actual Thickness value.
        /// </summary>
        public double ActualThickness
        {
            get
            {
                // Returned exactly as the engine holds it, without the Dip conversion that the
                // Thickness property applies.
                return this.Implementation.ActualThickness;
            }
        }

        #endregion
        #region ActualUseLightweightMarkers

        /// <summary>
        /// Gets the actual UseLightweightMarkers value.
        /// </summary>
        public bool ActualUseLightweightMarkers
        {
            get
            {
                return this.Implementation.ActualUseLightweightMarkers;
            }
        }

        #endregion
        #region ActualVisibility

        /// <summary>
        /// Gets the actual Visibility value.
        /// </summary>
        public Infragistics.Core.Visibility ActualVisibility
        {
            get
            {
                return (Infragistics.Core.Visibility)this.Implementation.ActualVisibility;
            }
        }

        #endregion
        #region AreaFillOpacity

        /// <summary>
        /// Gets or sets value indicating the AreaFillOpacity assigned directly to the object. If the value is null then the value is calulated by layering ParentOrLocal objects.
        /// </summary>
        public double AreaFillOpacity
        {
            get
            {
                return this.Implementation.AreaFillOpacity;
            }

            set
            {
                this.Implementation.AreaFillOpacity = value;
            }
        }



        #endregion //AreaFillOpacity

        #region Brush

        /// <summary>
        /// Gets or sets the Brush value set directly on this object. Defaults to null.
        /// </summary>
        public Infragistics.Core.Graphics.Brush Brush
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.Brush);
            }

            set
            {
                this.Implementation.Brush = Infragistics.Core.APIConverter.Convert(value);
            }
        }



        #endregion //Brush

        #region IWidgetExternalObject implementation

        internal Infragistics.Controls.Charts.Implementation.StackedFragmentSeries Implementation
        {
            get
            {
                return this._implementation;
            }
        }

        object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
        {
            get { return this.Implementation; }
        }

        #endregion IWidgetExternalObject implementation

        #region LegendItemVisibility

        /// <summary>
        /// Gets or sets the Visibility value set to indicate whether the object should layer by current Visibility if its value is null.
        /// </summary>
        /// <value>Defaults to null.</value>
        public Infragistics.Core.Visibility LegendItemVisibility
        {
            get
            {
                return (Infragistics.Core.Visibility)this.Implementation.LegendItemVisibility;
            }

            set
            {
                this.Implementation.LegendItemVisibility = (Infragistics.Portable.Components.UI.Visibility)value;
            }
        }



        #endregion //LegendItemVisibility

        #region MarkerBrush

        /// <summary>
        /// Gets or sets the MarkerBrush value set directly on this object. Defaults to null.
        /// </summary>
        public Infragistics.Core.Graphics.Brush MarkerBrush
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.MarkerBrush);
            }

            set
            {
                this.Implementation.MarkerBrush = Infragistics.Core.APIConverter.Convert(value);
            }
        }



        #endregion //MarkerBrush

        #region MarkerOutline

        /// <summary>
        /// Gets or sets the MarkerOutline value set directly on this object. Defaults to null.
        /// </summary>
        public Infragistics.Core.Graphics.Brush MarkerOutline
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.MarkerOutline);
            }

            set
            {
                this.Implementation.MarkerOutline = Infragistics.Core.APIConverter.Convert(value);
            }
        }



        #endregion //MarkerOutline

        #region MarkerType

        /// <summary>
        /// Gets or sets value indicating the MarkerType assigned directly to the object. If the value is null then the value is calulated by layering ParentOrLocal objects.
        /// </summary>
        public Infragistics.Controls.Charts.MarkerType MarkerType
        {
            get
            {
                return (Infragistics.Controls.Charts.MarkerType)this.Implementation.MarkerType;
            }

            set
            {
                this.Implementation.MarkerType = (Infragistics.Controls.Charts.Implementation.MarkerType)value;
            }
        }



        #endregion //MarkerType

        #region Name

        /// <summary>
        /// Gets or sets value indicating the Name assigned directly to the object. If the value is null then the value is calulated by layering ParentOrLocal objects.
        /// </summary>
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



        #endregion //Name

        #region Opacity

        /// <summary>
        /// Gets or sets the Opacity value set directly on this object. Defaults to null.
        /// </summary>
        public double Opacity
        {
            get
            {
                return this.Implementation.Opacity;
            }

            set
            {
                this.Implementation.Opacity = value;
            }
        }



        #endregion //Opacity

        #region Outline

        /// <summary>
        /// Gets or sets the Outline value set directly on this object. Defaults to null.
        /// </summary>
        public Infragistics.Core.Graphics.Brush Outline
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.Outline);
            }

            set
            {
                this.Implementation.Outline = Infragistics.Core.APIConverter.Convert(value);
            }
        }



        #endregion //Outline

        #region ParentOrLocalBrush

        /// <summary>
        /// Gets the current value of Brush property with the non-null value which resulted from layering the parent-or-local objects.
        /// </summary>
        public Infragistics.Core.Graphics.Brush ParentOrLocalBrush
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.ParentOrLocalBrush);
            }
        }



        #endregion //ParentOrLocalBrush

        #region RadiusX

        /// <summary>
        /// Gets or sets the RadiusX value.
        /// </summary>
        public double RadiusX
        {
            get
            {
                return this.Implementation.RadiusX;
            }

            set
            {
                this.Implementation.RadiusX = value;
            }
        }



        #endregion //RadiusX

        #region RadiusY

        /// <summary>
        /// Gets or sets the RadiusY value.
        /// </summary>
        public double RadiusY
        {
            get
            {
                return this.Implementation.RadiusY;
            }

            set
            {
                this.Implementation.RadiusY = value;
            }
        }

        #endregion //RadiusY

        #region Thickness

        /// <summary>
        /// Gets or sets the Thickness of the line value.
        /// </summary>
        public double Thickness
        {
            get
            {
                // The engine holds thickness in pixel units, and this property speaks Dip. With a
                // display density of 2, setting 3 stores 6 pixels, and reading converts the 6 back
                // to 3.
                return Infragistics.Controls.AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.Thickness);
            }
            set
            {
                this.Implementation.Thickness = Infragistics.Controls.AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }

        /// <summary>
        /// Accepts any Android unit, e.g. SetThickness(ComplexUnitType.Px, 4) stores 4 pixels as
        /// is. The Thickness getter still reports the result in Dip, whatever unit was used here.
        /// </summary>
        public void SetThickness(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.Thickness = Infragistics.Controls.AndroidAPIConverter.ToPixelUnits(unit, value);
        }



        #endregion //Thickness

        #region Title

        /// <summary>
        /// Gets or sets value indicating the Title assigned directly to the object. If the value is null then the value is calulated by layering ParentOrLocal objects.
        /// </summary>
        public object Title
        {
            get
            {
                return this.Implementation.Title;
            }

            set
            {
                this.Implementation.Title = value;
            }
        }



        #endregion //Title

        #region ValueMemberPath

        /// <summary>
        /// Gets or sets the path to member in the source used to retrieve Y values.
        /// </summary>
        public string ValueMemberPath
        {
            get
            {
                return this.Implementation.ValueMemberPath;
            }

            set
            {
                this.Implementation.ValueMemberPath = value;
            }
        }



        #endregion //ValueMemberPath

        #region Visibility

        /// <summary>
        /// Gets or sets the Visibility value set to indicate whether the object should layer by current Visibility if its value is null.
        /// </summary>
        /// <value>Defaults to null.</value>
        public Infragistics.Core.Visibility Visibility
        {
            get
            {
                return (Infragistics.Core.Visibility)this.Implementation.Visibility;
            }

            set
            {
                this.Implementation.Visibility = (Infragistics.Portable.Components.UI.Visibility)value;
            }
        }



        #endregion //Visibility


        #region Override implementation of IDynamicPropertyHelper

        /// <summary>
        /// Adapts the engine's standard event args to the name-only method that subclasses
        /// override.
        /// </summary>
        private void OnImplementation_PropertyChangedImpl(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnImplementation_PropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Relays only the names listed here and in subclass overrides. An engine property whose
        /// name is not listed raises nothing on this wrapper. Subclasses call this base first, so
        /// base names are raised before theirs.
        /// </summary>
        internal virtual void OnImplementation_PropertyChanged(string propertyName)
        {
            // A null name is normalized to an empty one. Listeners get a single convention, and by
            // INotifyPropertyChanged convention an empty name means every property may have
            // changed.
            if (string.IsNullOrEmpty(propertyName))
            {
                this.OnPropertyChanged("");
                return;
            }

            // Matching is exact and case-sensitive. Wrapper and engine must use identical property
            // names, because the engine's name is forwarded unchanged.
            switch (propertyName)
            {
                case "ActualAreaFillOpacity":
                case "ActualBrush":
                case "ActualLegendItemVisibility":
                case "ActualMarkerBrush":
                case "ActualMarkerOutline":
                case "ActualMarkerType":
                case "ActualOpacity":
                case "ActualOutline":
                case "ActualRadiusX":
                case "ActualRadiusY":
                case "ActualThickness":
                case "ActualUseLightweightMarkers":
                case "ActualVisibility":
                case "AreaFillOpacity":
                case "Brush":
                case "LegendItemVisibility":
                case "MarkerBrush":
                case "MarkerOutline":
                case "MarkerType":
                case "Name":
                case "Opacity":
                case "Outline":
                case "ParentOrLocalBrush":
                case "RadiusX":
                case "RadiusY":
                case "Thickness":
                case "Title":
                case "ValueMemberPath":
                case "Visibility":
                    this.OnPropertyChanged(propertyName);
                    break;
            }
        }

        /// <summary>
        /// Copying the delegate to a local first means a handler removed between the null check and
        /// the call cannot cause a NullReferenceException.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var __handler = this.PropertyChanged;
            if (__handler != null)
            {
                __handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region PropertyChanged

        /// <summary>
        /// Implements <see cref="System.ComponentModel.INotifyPropertyChanged"/>, which is used to inform parent of change to the property.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;



        #endregion //PropertyChanged

        #region PropertyUpdated

        /// <summary>
        /// Gets notified when any property is changed.
        /// </summary>
        public event Infragistics.Controls.PropertyUpdatedEventHandler PropertyUpdated
        {
            // Subscribes to the engine only when the first handler arrives, and unsubscribes when
            // the last one leaves. The engine event thus carries at most one forwarding handler,
            // however many handlers are attached here.
            add
            {
                var original = _propertyUpdated;
                _propertyUpdated += value;
                if (_propertyUpdated != null && original == null)
                {
                    this.Implementation.PropertyUpdated += OnPropertyUpdated;
                }

                // Called on every add and remove, even when the engine subscription did not
                // change, such as removing a handler that was never added.
                this.Implementation.OnEventChanged("PropertyUpdated");
            }
            remove
            {
                var original = _propertyUpdated;
                _propertyUpdated -= value;
                if (_propertyUpdated == null && original != null)
                {
                    this.Implementation.PropertyUpdated -= OnPropertyUpdated;
                }

                this.Implementation.OnEventChanged("PropertyUpdated");
            }
        }

        /// <summary>
        /// Converts the engine args to their public wrapper before raising. The cast throws
        /// InvalidCastException if the conversion yields any other type.
        /// </summary>
        private void OnPropertyUpdated(object sender, Infragistics.Controls.Charts.Implementation.PropertyUpdatedEventArgs e)
        {
            OnPropertyUpdated(
                    (Infragistics.Controls.PropertyUpdatedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e)
                );
        }

        /// <summary>
        /// Called when a property value has been updated.
        /// </summary>
        protected virtual void OnPropertyUpdated(Infragistics.Controls.PropertyUpdatedEventArgs e)
        {
            var handler = _propertyUpdated;
            if (handler != null)
            {
                handler(this, e);
            }
        }


        #endregion

    }


}
