using System;
using Infragistics.XamarinForms;
using System.Collections.Generic;
using Impl = Infragistics.Controls.Charts.Implementation;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <remarks>
	/// <para class="body">This class wraps the platform independent financial event args.</para>
	/// </remarks>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public class FinancialEventArgs : System.EventArgs, Portable.Runtime.IXFWidgetExternalObject
	{
		#region Constructor
		/// <summary>
		/// Creates an instance of the <see cref="FinancialEventArgs"/> class.
		/// </summary>
		/// <param name="position">Index of the current period's first data item.</param>
		/// <param name="count">Number of data items in the current period.</param>
		/// <param name="dataSource">Class that can provide numeric data.</param>
		/// <param name="supportingCalculations">Supporting calculations for the current period.</param>
		public FinancialEventArgs(int position, int count, Core.Charts.FinancialCalculationDataSource dataSource, Core.Charts.FinancialCalculationSupportingCalculations supportingCalculations)
			: this(new Impl.FinancialEventArgs(position, count, dataSource, supportingCalculations))
		{
		}

		/// <summary>
		/// Links the wrapper and the platform-independent object both ways, so code holding only
		/// impl can reach this wrapper. impl must be non-null, since its back-reference is written
		/// immediately.
		/// </summary>
		internal FinancialEventArgs(Impl.FinancialEventArgs impl)
		{
			_implementation = impl;
			// Overwrites any wrapper previously attached to impl; the most recently created
			// wrapper wins.
			_implementation.XfExternalObject = this;
		}

		static FinancialEventArgs()
		{
			DataChartXFExternalObjectRegistration.Init();
		}
		#endregion
		#region AttachedProperties
		/// <summary>
		/// Gets or sets the names of the data bindings.
		/// </summary>
		public System.Collections.Generic.IList<
			string
		> BasedOn
		{
			get
			{
				return Implementation.BasedOn;
			}
			// Only BasedOn has a setter here; the other members are read-only through this
			// wrapper.
			set
			{
				Implementation.BasedOn = value;
			}
		}

		/// <summary>
		/// Gets the number of data items in the current period.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// These event args are same for all of the indicators, regardless of how many output data bindings an indicator has; e.g.,
		/// the bindings that give out the upper and lower bands for Bollinger would correspond to the same period.
		/// </para>
		/// </remarks>
		public int Count
		{
			get
			{
				return Implementation.Count;
			}
		}

		/// <summary>
		/// Gets a class that can provide numeric data.
		/// </summary>
		public Core.Charts.FinancialCalculationDataSource DataSource
		{
			get
			{
				return Implementation.DataSource;
			}
		}
		#endregion
		#region FinancialEventArgs class implementation
		/// <summary>
		/// Gets the implementation of this instance.
		/// </summary>
		internal Impl.FinancialEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		/// <summary>
		/// The explicit implementation keeps the inner object off the public surface; callers reach
		/// it only through the interface.
		/// </summary>
		object Portable.Runtime.IXFWidgetExternalObject.XFInternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
		/// <summary>
		/// Readonly and assigned only in the constructor, so every property of this wrapper reads
		/// from the same object for its whole lifetime.
		/// </summary>
		internal readonly Impl.FinancialEventArgs _implementation;


		/// <summary>
		/// Gets the index of the current period's first data item.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// These event args are same for all of the indicators, regardless of how many output data bindings an indicator has; e.g.,
		/// the bindings that give out the upper and lower bands for Bollinger would correspond to the same period.
		/// </para>
		/// </remarks>
		public int Position
		{
			get
			{
				return Implementation.Position;
			}
		}

		/// <summary>
		/// Gets the supporting calculations for the current period.
		/// </summary>
		public Core.Charts.FinancialCalculationSupportingCalculations SupportingCalculations
		{
			get
			{
				return Implementation.SupportingCalculations;
			}
		}
		#endregion
	}
}
