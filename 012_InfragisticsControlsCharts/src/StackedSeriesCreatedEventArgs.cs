namespace Infragistics.Controls.Charts
{
    using System;
    using System.ComponentModel;

    /// <summary>
	/// Event arguments for the <see cref="StackedSeriesCreatedEventHandler"/>.
	/// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
	public class StackedSeriesCreatedEventArgs : System.EventArgs, Infragistics.Portable.Runtime.IWidgetExternalObject
	{
        #region Constructors\Initialization

        /// <summary>
        /// Internal, so only code in this assembly can create these args, by wrapping an engine
        /// args object.
        /// </summary>
        internal StackedSeriesCreatedEventArgs(Infragistics.Controls.Charts.Implementation.StackedSeriesCreatedEventArgs impl) : base()
        {
            this._implementation = impl;
            // Pairs the engine args with this wrapper one-to-one.
            this._implementation.ExternalObject = this;
        }

        static StackedSeriesCreatedEventArgs()
        {
            Infragistics.Controls.Charts.DataChartExternalObjectRegistration.Init();
        }
        #endregion //Constructors\Initialization

        #region Brush

        /// <summary>
        /// Gets or sets brush of the corresponding series.
        /// </summary>
        public Infragistics.Core.Graphics.Brush Brush
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.Brush);
            }

            // Setters write straight to the engine args. A change made inside a SeriesCreated
            // handler therefore lands on the engine object that was wrapped, not on a copy held
            // here.
            set
            {
                this.Implementation.Brush = Infragistics.Core.APIConverter.Convert(value);
            }
        }



        #endregion //Brush

        #region IWidgetExternalObject implementation

        internal readonly Infragistics.Controls.Charts.Implementation.StackedSeriesCreatedEventArgs _implementation;

        internal Infragistics.Controls.Charts.Implementation.StackedSeriesCreatedEventArgs Implementation
        {
            get
            {
                return this._implementation;
            }
        }

        /// <summary>
        /// Gets the index of the new series.
        /// </summary>
        public int Index
        {
            // Read-only through this wrapper; only the engine side can assign the index.
            get
            {
                return this.Implementation.Index;
            }
        }

        object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
        {
            get { return this.Implementation; }
        }

        #endregion IWidgetExternalObject implementation

        #region LegendItemVisibility

        /// <summary>
        /// Gets or sets whether the series is visible in the legend.
        /// </summary>
        /// <value>Defaults to null.</value>
        public Infragistics.Core.Visibility LegendItemVisibility
        {
            get
            {
                return this.Implementation.LegendItemVisibility;
            }

            set
            {
                this.Implementation.LegendItemVisibility = value;
            }
        }



        #endregion //LegendItemVisibility

        #region MarkerBrush

        /// <summary>
        /// Gets or sets marker brush of the corresponding series.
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
        /// Gets or sets marker outline of the corresponding series.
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

        #region MarkerStyle

        /// <summary>
        /// Gets or sets the style of the corresponding series.
        /// </summary>
        public Infragistics.Core.Graphics.Style MarkerStyle
        {
            get
            {
                // Styles are converted through WidgetUtilities in both directions. The setter's
                // cast throws InvalidCastException if the value does not map to an engine Style.
                return (Infragistics.Core.Graphics.Style)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.MarkerStyle);
            }

            set
            {
                this.Implementation.MarkerStyle = (Infragistics.Portable.Components.UI.Style)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
            }
        }



        #endregion //MarkerStyle

        #region MarkerType

        /// <summary>
        /// Gets or sets marker type of the corresponding series.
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

        #region Outline

        /// <summary>
        /// Gets or sets outline of the corresponding series.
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

        #region Thickness

        /// <summary>
        /// Gets or sets thickness of the corresponding series.
        /// </summary>
        public double Thickness
        {
            get
            {
                // Passed through in engine units, with no Dip-to-pixel conversion, unlike
                // StackedFragmentSeries.Thickness.
                return this.Implementation.Thickness;
            }

            set
            {
                this.Implementation.Thickness = value;
            }
        }



        #endregion //Thickness

        #region Title

        /// <summary>
        /// Gets or sets title of the corresponding series.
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


    }


}
