namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Wrapper for the marker variant of category styling; it adds no members, and all styling
	/// comes from the base class.
	/// </summary>
	[Infragistics.Portable.Runtime.JSDontObfuscate]
	public  class AssigningCategoryMarkerStyleEventArgs : Infragistics.Controls.Charts.AssigningCategoryStyleEventArgsBase
	{

		internal AssigningCategoryMarkerStyleEventArgs(Implementation.AssigningCategoryMarkerStyleEventArgs impl)
			: base(impl)
		{

		}

		/// <summary>
		/// Gets the implementation of this API object
		/// </summary>
		internal  new Implementation.AssigningCategoryMarkerStyleEventArgs  Implementation
		{
			get
			{
				// Valid because the only constructors pass an
				// Implementation.AssigningCategoryMarkerStyleEventArgs to the base.
				return (Implementation.AssigningCategoryMarkerStyleEventArgs)this._implementation;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AssigningCategoryMarkerStyleEventArgs"/> class.
		/// </summary>
		public AssigningCategoryMarkerStyleEventArgs()
			: this(new Implementation.AssigningCategoryMarkerStyleEventArgs())
		{
		
		}
	}
}
