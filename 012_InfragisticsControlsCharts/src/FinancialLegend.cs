using System;
using Infragistics.Controls.Charts;

using Android.Content;
using Android.Util;
using Java.Lang;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Component;


namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// The <see cref="FinancialLegend"/> class presents a legend for financial chart series.
	/// </summary>
	public partial class FinancialLegend : Infragistics.Controls.Charts.LegendBase
	{
		/// <summary>
		/// Casts the stored engine object to the legend type; this cast needs the engine object to
		/// be a FinancialLegend.
		/// </summary>
		internal new Infragistics.Controls.Charts.Implementation.FinancialLegend Implementation { get { return (Infragistics.Controls.Charts.Implementation.FinancialLegend)this._implementation; } }
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="FinancialLegend"/> class.
		/// </summary>
		public FinancialLegend(Context context)
			: this(new Infragistics.Controls.Charts.Implementation.FinancialLegend(), context)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FinancialLegend"/> class.
		/// </summary>
		public FinancialLegend(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
		}

			/// <summary>
			/// Initializes a new instance of the <see cref="FinancialLegend"/> class.
			/// </summary>
			public FinancialLegend(Context context, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
		}

			/// <summary>
			/// Initializes a new instance of the <see cref="FinancialLegend"/> class.
			/// </summary>
			public FinancialLegend(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
			: base(context, attrs, defStyleAttr, defStyleRes)
		{
		}


		/// <summary>
		/// Shared by the public Context constructor so the engine legend exists before the base
		/// view is set up.
		/// </summary>
		internal FinancialLegend(Infragistics.Controls.Charts.Implementation.FinancialLegend impl, Context context)
			: base(impl, context)
		{
		}

		/// <summary>
		/// Used by the Android runtime when it rebuilds the managed wrapper around an existing Java
		/// object; ownership of the handle follows transfer.
		/// </summary>
		protected FinancialLegend(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		#endregion // Constructor

		#region Base class overrides

		// tells the base class which implementation instance to create
		internal override Infragistics.Controls.Charts.Implementation.LegendBase CreateImplementationInstance()
		{
			// Used by the constructors that take attributes, so the base receives a
			// FinancialLegend engine here as well.
			return new Infragistics.Controls.Charts.Implementation.FinancialLegend();
		}




		#endregion // Base class overrides

		/// <summary>
		/// Adds no names of its own; the override only passes changes to the base.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
		}

	}
}
