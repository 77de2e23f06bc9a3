using Infragistics.Collections;
using Infragistics.Controls.Gauges;
namespace Infragistics.Controls.Gauges
{
	public  partial class AlignRadialGaugeLabelEventArgs : FormatRadialGaugeLabelEventArgs
	{
		
		#region Constructor
		/// <summary>
		/// Creates a new instance of the <see cref="AlignRadialGaugeLabelEventArgs"/> class.
		/// </summary>
		public AlignRadialGaugeLabelEventArgs() : this(new Infragistics.Controls.Gauges.Implementation.AlignRadialGaugeLabelEventArgs())
		{
		}
		#endregion //Constructor

		/// <summary>
		/// Hands impl to the base, which stores it and links it back to this wrapper. Values set
		/// through this wrapper live only in impl.
		/// </summary>
		internal AlignRadialGaugeLabelEventArgs(Infragistics.Controls.Gauges.Implementation.AlignRadialGaugeLabelEventArgs impl) : base(impl)
		{
		}

	#region Properties

		#region public double Height

		/// <summary>
		/// Gets/sets height of the label
		/// </summary>
		/// <seealso cref="Width"/>
		/// 
		public double Height
		{
			get
			{
				return Implementation.Height;
			}
			set
			{
				Implementation.Height = (double)value;
			}
		}
		#endregion //Height

		/// <summary>
		/// Hides the base property with the narrower type. The cast holds because both constructors
		/// of this class only ever pass the Align implementation to the base.
		/// </summary>
		internal new  Infragistics.Controls.Gauges.Implementation.AlignRadialGaugeLabelEventArgs Implementation
		{
			get
			{
				return (Infragistics.Controls.Gauges.Implementation.AlignRadialGaugeLabelEventArgs)this._implementation;
			}
		}

	#region Public Implementation

		#region double OffsetX

		/// <summary>
		/// Gets/sets the x-offset of the label from the default location
		/// </summary>
		/// 
		public double OffsetX
		{
			get
			{
				return Implementation.OffsetX;
			}
			set
			{
				Implementation.OffsetX = (double)value;
			}
		}
		#endregion //OffsetX

		#region double OffsetY

		/// <summary>
		/// Gets/sets the y-offset of the label from the default location
		/// </summary>
		/// 
		public double OffsetY
		{
			get
			{
				return Implementation.OffsetY;
			}
			set
			{
				Implementation.OffsetY = (double)value;
			}
		}
		#endregion //OffsetY

		#region double Width

		/// <summary>
		/// Gets/sets width of the label
		/// </summary>
		/// <seealso cref="Height"/>
		/// 
		public double Width
		{
			get
			{
				return Implementation.Width;
			}
			set
			{
				Implementation.Width = (double)value;
			}
		}
		#endregion //Width
		#endregion //Public Implementation
		#endregion //Properties
	}
}
