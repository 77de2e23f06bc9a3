namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Hidden from editor browsing but still public; it adds radius and dash settings to the shared
	/// styling members of the base.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	[Infragistics.Portable.Runtime.JSDontObfuscate]
	public  class AssigningCategoryStyleEventArgs : Infragistics.Controls.Charts.AssigningCategoryStyleEventArgsBase
	{

		internal AssigningCategoryStyleEventArgs(Implementation.AssigningCategoryStyleEventArgs impl)
			: base(impl)
		{

		}

		/// <summary>
		/// Gets the implementation of this API object
		/// </summary>
		internal  new Implementation.AssigningCategoryStyleEventArgs  Implementation
		{
			get
			{
				// Valid because the only constructors pass an
				// Implementation.AssigningCategoryStyleEventArgs to the base.
				return (Implementation.AssigningCategoryStyleEventArgs)this._implementation;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AssigningCategoryStyleEventArgs"/> class.
		/// </summary>
		public AssigningCategoryStyleEventArgs()
			: this(new Implementation.AssigningCategoryStyleEventArgs())
		{
		
		}

		/// <summary>
		/// Gets or sets or sets the horizontal end radius of the (possibly wedge-shaped) ellipse.
		/// </summary>
		public  double RadiusX
		{
			get
			{
				return this.Implementation.RadiusX;
			}
			set
			{
				this.Implementation.RadiusX = value;
			}
		}
		/// <summary>
		/// Gets or sets or sets the vertical end radius of the wedge-shaped ellipse.
		/// </summary>
		public  double RadiusY
		{
			get
			{
				return this.Implementation.RadiusY;
			}
			set
			{
				this.Implementation.RadiusY = value;
			}
		}
		/// <summary>
		/// Gets or sets the collection of <see cref="System.Double"/> values that indicate the pattern of dashes and gaps that is used to outline shapes.
		/// </summary>
		public  Infragistics.Portable.Graphics.Media.DoubleCollection StrokeDashArray
		{
			get
			{
				// The collection is passed through as is, so changes made to the returned
				// collection act on the implementation's value.
				return this.Implementation.StrokeDashArray;
			}
			set
			{
				this.Implementation.StrokeDashArray = value;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Infragistics.Core.Graphics.PenLineCap"/> value that specifies how the ends of a dash are drawn.
		/// </summary>
		public  Infragistics.Core.Graphics.PenLineCap StrokeDashCap
		{
			get
			{
				return (Infragistics.Core.Graphics.PenLineCap)this.Implementation.StrokeDashCap;
			}
			set
			{
				this.Implementation.StrokeDashCap = (Infragistics.Portable.Graphics.Media.PenLineCap)value;
			}
		}

		/// <summary>
		/// Gets or sets a value that specifies the width of the shape's outline.
		/// </summary>
		public  double StrokeThickness
		{
			get
			{
				return this.Implementation.StrokeThickness;
			}
			set
			{
				this.Implementation.StrokeThickness = value;
			}
		}
	}
}
