/*
 * Public data context for one funnel slice, built on DataContext. It adds an ItemOutline brush
 * that is forwarded to the implementation with conversion in both directions. It relays that
 * property's change after the base class has relayed its own names.
 */
using System;
using System.Text;
using Infragistics.Internal;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Component;

namespace Infragistics.Controls.Charts
{
	public partial class FunnelSliceDataContext : Infragistics.Controls.DataContext
	{


		#region Internal Constructors

		internal FunnelSliceDataContext(Infragistics.Controls.Charts.Implementation.FunnelSliceDataContext impl)
			: base(impl)
		{
		}

		/// <summary>
		/// Creates the implementation object itself and passes it to the internal constructor.
		/// </summary>
		public FunnelSliceDataContext()
			: this(new Infragistics.Controls.Charts.Implementation.FunnelSliceDataContext())
		{
		}

		#endregion

		#region Properties

		internal new Infragistics.Controls.Charts.Implementation.FunnelSliceDataContext Implementation {
			get{ return (Infragistics.Controls.Charts.Implementation.FunnelSliceDataContext)this._implementation; }
		}

		
		/// <summary>
		/// Gets the stroke color used to render slices in the underlying <see cref="FunnelSeries"/> series
		/// </summary>
		
		public Infragistics.Core.Graphics.Brush ItemOutline { 
			get
			{
				// Converts the implementation brush to the public brush type on read, and the
				// setter converts it back.
				return Infragistics.Core.APIConverter.Convert(this.Implementation.ItemOutline);
			}
			set
			{
				this.Implementation.ItemOutline = Infragistics.Core.APIConverter.Convert(value);
			}
		}

		#endregion
		
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			// The base relay runs first, then ItemOutline is relayed here.
			base.OnImplementation_PropertyChanged(propertyName);

			switch (propertyName)
			{
				case "ItemOutline":

					this.OnPropertyChanged(propertyName);

					break;
			}
		}
	}

} // namespace Infragistics.Controls.Charts
