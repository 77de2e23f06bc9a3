/*
 * Public face of a funnel data context. It holds one implementation object for its lifetime, links
 * that object back to itself, and forwards Index and Item to it. The static constructor runs the
 * chart's external-object registration before the type is first used.
 */
using System;
using Infragistics.Internal;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Component;

namespace Infragistics.Controls.Charts
{
	public partial class FunnelDataContext : Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		/// <summary>
		/// Readonly and set once in the constructor; it is also returned through
		/// IWidgetExternalObject.InternalObject.
		/// </summary>
		internal readonly Infragistics.Controls.Charts.Implementation.FunnelDataContext _implementation;

		static FunnelDataContext()
		{
			// Runs once, before the first instance is created or a static member is used.
			DataChartExternalObjectRegistration.Init();
		}

		#region Public Constructors

		public FunnelDataContext()
			: this(new Infragistics.Controls.Charts.Implementation.FunnelDataContext())
		{
		}

		#endregion

		#region Internal Constructors

		internal FunnelDataContext(Infragistics.Controls.Charts.Implementation.FunnelDataContext impl)
			
		{
			this._implementation = impl;
			// The back-reference from the implementation to this wrapper pairs the two objects one
			// to one.
			this._implementation.ExternalObject = this;
		}

		#endregion

		#region Properties

		internal Infragistics.Controls.Charts.Implementation.FunnelDataContext Implementation { get { return this._implementation; } }

		/// <summary>
		/// Gets the index of the item within the FunnelSeries.ItemsSource collection
		/// </summary>
		
		public int Index { 
			get
			{
				return this.Implementation.Index;
			}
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
		/// An explicit interface member, visible only through IWidgetExternalObject, that exposes
		/// the wrapped implementation.
		/// </summary>
		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{ 
		    get { return this.Implementation; }
		}


		#endregion
	}

} // namespace Infragistics.Controls.Charts
