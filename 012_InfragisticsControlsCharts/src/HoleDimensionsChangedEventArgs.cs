/*
 * Wraps an implementation-layer hole-dimensions event object in a public event-args type, so
 * handlers read the hole's new center and radius through this wrapper. The internal constructor
 * stores the implementation and sets that object's ExternalObject to this wrapper, while
 * InternalObject returns the implementation, so the two objects link both ways. Every property
 * reads through the stored object.
 */
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using System;
using System.ComponentModel;
using Infragistics.Core;
namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Provides data for a HoleDimensionsChanged event.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public  class HoleDimensionsChangedEventArgs : System.EventArgs, IWidgetExternalObject
	{
		#region Members
		/// <summary>
		/// Set once in the constructor and never replaced; every getter reads through it.
		/// </summary>
		internal readonly Infragistics.Controls.Charts.Implementation.HoleDimensionsChangedEventArgs _implementation;
		#endregion // Members
		
		#region Constructor
		static HoleDimensionsChangedEventArgs()
		{
			// Runs once before the type is first used, so the chart's external-object registration
			// is done before any wrapper is built.
			DataChartExternalObjectRegistration.Init();
		}

		internal HoleDimensionsChangedEventArgs(Infragistics.Controls.Charts.Implementation.HoleDimensionsChangedEventArgs impl)
		{
			this._implementation = impl;
			// Records this wrapper on the implementation object, the reverse of the InternalObject
			// link below.
			this._implementation.ExternalObject = this;
		}
		#endregion //Constructor	
			
		#region Properties


		#region Center

		/// <summary>
		/// Gets the new center of the hole inside the DoughnutChart series.
		/// </summary>
		public Infragistics.Core.Point Center
		{
			get
			{
				// Converted from the implementation's point type to Infragistics.Core.Point on
				// every read, while Radius is passed through as the double it already is.
				return Infragistics.Core.APIConverter.Convert(this.Implementation.Center);
			}
		}
		#endregion //Center
		


		#region Implementation

		internal Infragistics.Controls.Charts.Implementation.HoleDimensionsChangedEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		#endregion //Implementation

		#region InternalObject

		object IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
		#endregion //InternalObject

		#region Radius

		/// <summary>
		/// Gets the new radius of the hole inside the DoughnutChart series.
		/// </summary>
		public double Radius
		{
			get
			{
				return this.Implementation.Radius;
			}
		}
		#endregion //Radius

		#endregion //Properties

	}
}
