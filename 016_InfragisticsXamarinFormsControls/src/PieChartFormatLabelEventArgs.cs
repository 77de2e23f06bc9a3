using System;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Implementation;
using PieChartFormatLabelEventArgs_Class = Infragistics.Controls.Charts.Implementation.PieChartFormatLabelEventArgs;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Event arguments for the FormatLabel event of the PieChart.
	/// </summary>
	public class PieChartFormatLabelEventArgs : EventArgs, IXFWidgetExternalObject
	{
		internal readonly PieChartFormatLabelEventArgs_Class _implementation;
		/// <summary>
		/// Initializes new instance of <see cref="PieChartFormatLabelEventArgs"/> with default values.
		/// </summary>
		public PieChartFormatLabelEventArgs() : this(new PieChartFormatLabelEventArgs_Class())
		{
		}

		/// <summary>
		/// Links the pair both ways: this wrapper keeps impl for its whole lifetime, and impl
		/// points back here. A null impl throws NullReferenceException at the back-link. An impl
		/// already linked to another wrapper is re-pointed to this one.
		/// </summary>
		internal PieChartFormatLabelEventArgs(PieChartFormatLabelEventArgs_Class impl)
		{
			this._implementation = impl;

			this._implementation.XfExternalObject = this;
		}

		static PieChartFormatLabelEventArgs(
			)
		{
			DataChartXFExternalObjectRegistration.Init();
		}

		internal PieChartFormatLabelEventArgs_Class Implementation
		{
			get
			{
				return _implementation;
			}
		}

		
		/// <summary>
		/// Gets a data context for a PieSlice at the specified index.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This parameter is intended to enable the custom template to leverage the data context for a particular PieSlice.
		/// </para>
		/// </remarks>
		public PieSliceDataContext Item
		{
			get
			{
				// The cast throws InvalidCastException if the returned object is not a
				// PieSliceDataContext. A null result passes through as null.
				return (PieSliceDataContext)WidgetUtilities.ToXFExternalObject(Implementation.Item);
			}
		}

		object IXFWidgetExternalObject.XFInternalObject
		{
			get
			{
				return Implementation;
			}
		}

		/// <summary>
		/// Gets or sets the formatted label for a certain slice.
		/// </summary>
		public string Label
		{
			get
			{
				return Implementation.Label;
			}
			set
			{
				// No copy is kept here, so the getter always reflects whatever the implementation
				// holds.
				Implementation.Label = value;
			}
		}
	}
}
