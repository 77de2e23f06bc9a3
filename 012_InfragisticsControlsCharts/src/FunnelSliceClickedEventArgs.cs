/*
 * Event-args wrapper for a funnel slice click that carries one implementation object and forwards
 * Index and Item to it. Creating one links the implementation back to this wrapper, and the static
 * constructor runs the chart's external-object registration first.
 */
using System;
using Infragistics.Internal;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Component;

namespace Infragistics.Controls.Charts
{
	public partial class FunnelSliceClickedEventArgs : System.EventArgs, Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.FunnelSliceClickedEventArgs _implementation;

		static FunnelSliceClickedEventArgs()
		{
			// Runs once, before the first instance is created, so the registration is in place
			// whenever this type is in use.
			DataChartExternalObjectRegistration.Init();
		}

		#region Public Constructors

		/// <summary>
		/// The parameterless form creates a new implementation object for the args.
		/// </summary>
		public FunnelSliceClickedEventArgs()
			: this(new Infragistics.Controls.Charts.Implementation.FunnelSliceClickedEventArgs())
		{
		}

		#endregion

		#region Internal Constructors

		internal FunnelSliceClickedEventArgs(Infragistics.Controls.Charts.Implementation.FunnelSliceClickedEventArgs impl)
			
		{
			this._implementation = impl;
			// Stores this wrapper on the implementation so the two objects stay paired one to one.
			this._implementation.ExternalObject = this;
		}

		#endregion

		#region Properties

		internal Infragistics.Controls.Charts.Implementation.FunnelSliceClickedEventArgs Implementation { get { return this._implementation; } }

		/// <summary>
		/// Gets the index of the item within the FunnelSeries.ItemsSource collection
		/// </summary>
		
		public int Index { 
			get
			{
				return this.Implementation.Index;
			}
			// Forwarded without a range check, so an index outside the items source is accepted
			// here.
			set
			{
				this.Implementation.Index = value;
			}
		}
		
		/// <summary>
		/// Gets the item within the FunnelSeries.ItemsSource collection
		/// </summary>
		
		public object Item { 
			get
			{
				return this.Implementation.Item;
			}
			set
			{
				this.Implementation.Item = value;
			}
		}

		/// <summary>
		/// Reachable only through the interface; it returns the wrapped implementation.
		/// </summary>
		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{ 
		    get { return this.Implementation; }
		}


		#endregion
	}

} // namespace Infragistics.Controls.Charts
