using System.Collections.Generic;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using System.Collections;
using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Implementation;
using PieSliceOthersContext_Class = Infragistics.Controls.Charts.Implementation.PieSliceOthersContext;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Provides the context for the PieChart expand button.
	/// </summary>
	public class PieSliceOthersContext : IXFWidgetExternalObject
	{
		internal readonly PieSliceOthersContext_Class _implementation;
		/// <summary>
		/// Initializes new instance of <see cref="PieSliceOthersContext"/> with default values.
		/// </summary>
		public PieSliceOthersContext() : this(new PieSliceOthersContext_Class())
		{
		}

		/// <summary>
		/// A null impl throws NullReferenceException when XfExternalObject is set. An impl already
		/// linked to another wrapper is re-pointed to this one.
		/// </summary>
		internal PieSliceOthersContext(PieSliceOthersContext_Class impl)
		{
			this._implementation = impl;

			this._implementation.XfExternalObject = this;
		}

		static PieSliceOthersContext(
			)
		{
			DataChartXFExternalObjectRegistration.Init();
		}
		/// <summary>
		/// Gets or sets the collection of items that form the "Other" slice of the PieChart.
		/// </summary>
		public IList Data
		{
			get
			{
				// The wrapper holds no list of its own. Reads and writes, null included, go
				// straight to the implementation.
				return Implementation.Data;
			}
			set
			{
				Implementation.Data = value;
			}
		}

		internal PieSliceOthersContext_Class Implementation
		{
			get
			{
				return _implementation;
			}
		}

		object IXFWidgetExternalObject.XFInternalObject
		{
			get
			{
				return Implementation;
			}
		}
	}
}
