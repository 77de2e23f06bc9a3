using Infragistics.XamarinForms.Controls.Charts;
using System.Runtime.CompilerServices;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Class that exposes information about an item in a funnel visualization to allow to customize its rendering.
	/// </summary>
	public class FunnelSliceDataContext  : global::Infragistics.XamarinForms.Controls.DataContext
	{
		/// <summary>Initializes a new instance of the <see cref="FunnelSliceDataContext" /> class.</summary>
		public FunnelSliceDataContext () : this(new global::Infragistics.Controls.Charts.Implementation.FunnelSliceDataContext())
		{
		}

		/// <summary>Initializes a new instance of the <see cref="FunnelSliceDataContext" /> class.</summary>
		/// <param name="impl">Singleton for the internal object that backs this external object.</param>
		internal FunnelSliceDataContext (global::Infragistics.Controls.Charts.Implementation.FunnelSliceDataContext impl) : base((global::Infragistics.Controls.Charts.Implementation.DataContext)impl)
		{
		}

		/// <summary>Gets the implementation instance for the non-forms widget to associate with the forms control.</summary>
		/// <returns>The implementation instance.</returns>
		internal new global::Infragistics.Controls.Charts.Implementation.FunnelSliceDataContext Implementation
		{
			// The cast holds because the only constructors pass a FunnelSliceDataContext
			// implementation to the base.
			get { return (global::Infragistics.Controls.Charts.Implementation.FunnelSliceDataContext)_implementation; }
		}
		/// <summary>
		/// Gets or sets the <see cref="Brush" /> to apply to the outline of the current individual item rendered in the visualization.
		/// </summary>
		/// <value>The Item Outline.</value>
		public global::Infragistics.XamarinForms.Brush ItemOutline
		{
			get
			{
				// Converts the internal brush to the public brush type on every read, so each get
				// may hand back a new wrapper.
				return global::Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.Implementation.ItemOutline);
			}
			set
			{
				// Converts on write, so changing the public brush after assignment has no effect
				// unless it is assigned again.
				this.Implementation.ItemOutline = global::Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(value);
			}
		}
	}

}
