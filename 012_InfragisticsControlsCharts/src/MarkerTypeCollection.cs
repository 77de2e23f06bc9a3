/*
 * Exposes an implementation-layer collection of marker types as a public observable collection of
 * the public MarkerType enum. The base wraps an AdapterNotifyCollection that converts elements
 * between the two enum types with ConvertFrom and ConvertTo. The constructor also links wrapper
 * and implementation both ways through ExternalObject and InternalObject.
 */
using Infragistics.Controls.Charts.Implementation;

using Infragistics.Core.Graphics;
using Infragistics.Core;
using Infragistics.Core.Layouts;
using WinRT = Infragistics.Controls.Charts.Implementation;

namespace Infragistics.Controls.Charts
{
	public class MarkerTypeCollection : Infragistics.Collections.ObservableCollectionWrapper<Infragistics.Controls.Charts.MarkerType>, Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		#region Members
		internal readonly Infragistics.Controls.Charts.Implementation.MarkerTypeCollection	_implementation;

		#endregion // Members

		#region Constructor

		static MarkerTypeCollection()
		{
			DataChartExternalObjectRegistration.Init();
		}

		public MarkerTypeCollection ()
			: this(new Infragistics.Controls.Charts.Implementation.MarkerTypeCollection())
		{
		}

		/// <summary>
		/// The element types differ here, unlike in the integer index collection. The
		/// implementation is therefore wrapped in an adapter instead of being passed straight to
		/// the base.
		/// </summary>
		internal MarkerTypeCollection (Infragistics.Controls.Charts.Implementation.MarkerTypeCollection impl)
			: base(new Infragistics.Collections.AdapterNotifyCollection<Infragistics.Controls.Charts.MarkerType, Infragistics.Controls.Charts.Implementation.MarkerType>(impl, ConvertFrom, ConvertTo))
		{		
			this._implementation = impl;
			this._implementation.ExternalObject = this;


		}
		#endregion //Constructor


		#region Properties

		#region Implementation

		internal Infragistics.Controls.Charts.Implementation.MarkerTypeCollection Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		#endregion //Implementation

		#region InternalObject

		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
		#endregion //InternalObject

		#endregion //Properties
		/// <summary>
		/// A plain enum cast keeps the underlying numeric value, so each member maps to the member
		/// with the same number. A value with no named member passes through unchanged instead of
		/// failing.
		/// </summary>
		private static Infragistics.Controls.Charts.MarkerType ConvertFrom (Infragistics.Controls.Charts.Implementation.MarkerType x)
		{
			return (Infragistics.Controls.Charts.MarkerType)x;
		}
		/// <summary>
		/// Inverse of ConvertFrom, so converting a value there and back returns the starting value.
		/// </summary>
		private static Infragistics.Controls.Charts.Implementation.MarkerType ConvertTo (Infragistics.Controls.Charts.MarkerType x)
		{
			return (Infragistics.Controls.Charts.Implementation.MarkerType)x;
		}
	}
}
