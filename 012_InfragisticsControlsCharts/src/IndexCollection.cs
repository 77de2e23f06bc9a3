/*
 * Exposes an implementation-layer list of integer indices as a public observable collection of
 * int. The internal constructor gives the implementation, cast to IList<int>, to the
 * ObservableCollectionWrapper base. It also links the two objects both ways: the implementation's
 * ExternalObject is set to this wrapper, and InternalObject returns the implementation.
 */
using Infragistics.Controls.Charts.Implementation;

using System.Collections.Generic;


using System;
using Infragistics.Core;


namespace Infragistics.Controls.Charts
{
	public class IndexCollection : Infragistics.Collections.ObservableCollectionWrapper<int>, Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		#region Members
		internal readonly Infragistics.Controls.Charts.Implementation.IndexCollection	_implementation;

		#endregion // Members

		#region Constructor

		static IndexCollection()
		{
			DataChartExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Creates a new, empty implementation collection and chains to the internal constructor.
		/// </summary>
		public IndexCollection ()
			: this(new Infragistics.Controls.Charts.Implementation.IndexCollection())
		{
		}

		/// <summary>
		/// No element adapter is needed because both sides hold int, so the implementation goes
		/// straight to the base as IList&lt;int&gt;.
		/// </summary>
		internal IndexCollection (Infragistics.Controls.Charts.Implementation.IndexCollection impl)
			: base((IList<System.Int32>)impl)
		{		
			this._implementation = impl;
			this._implementation.ExternalObject = this;


		}
		#endregion //Constructor


		#region Properties

		#region Implementation

		internal Infragistics.Controls.Charts.Implementation.IndexCollection Implementation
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
	}
}
