using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.DataSources;
using Infragistics.Portable.Runtime;
using System;
using Infragistics.Core.Graphics;
using Infragistics.Core.Layouts;
using WinRT = Infragistics.Controls.Charts.Implementation;
using Infragistics.Core;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Abstract base class for series whose data points are represented visually using distinct markers.
	/// </summary>
	public abstract class MarkerSeries : Infragistics.Controls.Charts.Series
	{
		#region Constructor

		internal MarkerSeries (Infragistics.Controls.Charts.Implementation.MarkerSeries impl)
			: base(impl)
		{		
		}
		#endregion //Constructor

		#region Properties


		#region ActualMarkerBrush

		/// <summary>
		/// Gets the measured brush fill of the marker.
		/// </summary>
		public Infragistics.Core.Graphics.Brush ActualMarkerBrush
		{
			get
			{
				// Converts the engine brush, so each read returns a public brush object and never
				// the engine brush itself.
				return Infragistics.Core.APIConverter.Convert(this.Implementation.ActualMarkerBrush);
			}
		}
		#endregion //ActualMarkerBrush
		


		#region ActualMarkerOutline

		/// <summary>
		/// Gets the measured marker outline brush.
		/// </summary>
		public Infragistics.Core.Graphics.Brush ActualMarkerOutline
		{
			get
			{
				// Read only; the engine works out the actual outline and this wrapper only
				// converts it.
				return Infragistics.Core.APIConverter.Convert(this.Implementation.ActualMarkerOutline);
			}
		}
		#endregion //ActualMarkerOutline
		


		#region Implementation

		internal new Infragistics.Controls.Charts.Implementation.MarkerSeries Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.MarkerSeries)this._implementation;
			}
		}
		#endregion //Implementation

		#region MarkerBrush

		/// <summary>
		/// Gets or sets the markers' brush fill.
		/// </summary>
		public Infragistics.Core.Graphics.Brush MarkerBrush
		{
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.MarkerBrush);
			}
			set
			{
				// The brush is converted before it is stored, so later changes to the passed-in
				// object are not assumed to reach the engine.
				this.Implementation.MarkerBrush = Infragistics.Core.APIConverter.Convert(value);
			}
		}
		#endregion //MarkerBrush
		


		#region MarkerOutline

		/// <summary>
		/// Gets or sets the markers' outline brush fill.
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
		/// Gets or sets which shape to use for the markers.
		/// </summary>
		public Infragistics.Controls.Charts.MarkerType MarkerType
		{
			get
			{
				return (Infragistics.Controls.Charts.MarkerType)this.Implementation.MarkerType;
			}
			set
			{
				// The enum is passed through without conversion.
				this.Implementation.MarkerType = (Infragistics.Controls.Charts.Implementation.MarkerType)value;
			}
		}
		#endregion //MarkerType
		

		#endregion // Properties
		internal override void OnImplementation_PropertyChanged(string propertyName)
		 {
			base.OnImplementation_PropertyChanged(propertyName);
			// The Actual brushes are raised as well, since the engine changes them itself and they
			// have no setter here.
			if (propertyName == "ActualMarkerBrush" ||
				propertyName == "ActualMarkerOutline" ||
				propertyName == "MarkerBrush" ||
				propertyName == "MarkerOutline" ||
				propertyName == "MarkerType")
			{
				this.OnPropertyChanged (propertyName);
			}
		}
	}
}
