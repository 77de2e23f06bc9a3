namespace Infragistics.Portable.Runtime
{
	using System;

	/// <summary>
	/// Do not use this class. It is currently internal use only and can cause your code to not compile on updates.
	/// </summary>
	[AttributeUsage( AttributeTargets.All, AllowMultiple = true )]
	public class WidgetModuleExclusionParentAttribute : Attribute
	{
		/// <remarks>
		/// Constructor
		/// </remarks>
		public WidgetModuleExclusionParentAttribute( string name )
		{
			// The name is stored unchecked. AllowMultiple is true, so a type may carry several
			// exclusion parents.
			this.Name = name;
		}

		/// <remarks>
		/// Name of the parent widget
		/// </remarks>
		public String Name
		{
			get; set;
		}
	}
}
