using Infragistics.XamarinForms.Controls.Charts;
using System;
using System.Runtime.CompilerServices;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Class that is used to expose information regarding an item in a funnel visualization control to render.
	/// </summary>
	public class FunnelDataContext : global::Infragistics.Portable.Runtime.IXFWidgetExternalObject
	{
		/// <summary>Singleton for the internal object that backs this external object.</summary>
		internal readonly global::Infragistics.Controls.Charts.Implementation.FunnelDataContext _implementation;

		/// <summary>Initializes a new instance of the <see cref="FunnelDataContext" /> class.</summary>
		public FunnelDataContext () : this(new global::Infragistics.Controls.Charts.Implementation.FunnelDataContext())
		{
		}

		/// <summary>Initializes a new instance of the <see cref="FunnelDataContext" /> class.</summary>
		/// <param name="impl">Singleton for the internal object that backs this external object.</param>
		internal FunnelDataContext (global::Infragistics.Controls.Charts.Implementation.FunnelDataContext impl)
		{
			// The backing object is fixed at construction and never replaced, because the field is
			// readonly.
			this._implementation = impl;
			// Back-links the implementation to this wrapper so the inner object can be mapped to
			// the same outer instance later; the pair stays one-to-one.
			impl.XfExternalObject = this;
		}

		/// <summary>
		/// Registration must run before any wrapper exists, so the mapping between inner and outer
		/// types is known when the first instance is created.
		/// </summary>
		static FunnelDataContext ()
		{
			global::Infragistics.XamarinForms.Controls.Charts.DataChartXFExternalObjectRegistration.Init();
		}

		/// <summary>Gets the implementation instance for the non-forms widget to associate with the forms control.</summary>
		/// <returns>The implementation instance.</returns>
		internal global::Infragistics.Controls.Charts.Implementation.FunnelDataContext Implementation
		{
			get { return _implementation; }
		}
		/// <summary>
		/// Gets the specific index of the current item being rendered in the visualization. 
		/// </summary>
		/// <value>The Index.</value>
		public int Index
		{
			get
			{
				// No state is kept here; reads and writes go straight through to the
				// implementation.
				return this.Implementation.Index;
			}
			set
			{
				this.Implementation.Index = value;
			}
		}
		/// <summary>
		/// Gets the item being rendered in the visualization.
		/// </summary>
		/// <value>The Item.</value>
		public object Item
		{
			get
			{
				// Returns whatever object the implementation holds, which may be null.
				return this.Implementation.Item;
			}
			set
			{
				this.Implementation.Item = value;
			}
		}
		/// <summary>Gets the implementation instance for the non-forms widget to associate with the forms control.</summary>
		/// <returns>The implementation instance.</returns>
		object global::Infragistics.Portable.Runtime.IXFWidgetExternalObject.XFInternalObject
		{
			// Exposes the same instance as Implementation, typed as object for the interface.
			get { return Implementation; }
		}
	}

}
