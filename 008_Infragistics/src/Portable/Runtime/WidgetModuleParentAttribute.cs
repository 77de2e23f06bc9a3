namespace Infragistics.Portable.Runtime
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Do not use this class. It is currently internal use only and can cause your code to not compile on updates.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	[AttributeUsage( AttributeTargets.All, AllowMultiple = true )]
	public class WidgetModuleParentAttribute : Attribute
	{
		/// <remarks>
		/// Constructor
		/// </remarks>
		public WidgetModuleParentAttribute( string name )
		{
			// The name is stored as given, with no check for null or empty. AllowMultiple is true,
			// so one type can name several parents.
			this.Name = name;
		}

		/// <remarks>
		/// Name of the parent widget
		/// </remarks>
		public String Name
		{
			get; set;
		}
		
		/// <remarks>
		/// If true, then exclusions from the same assembly will not automatically add dependencies - only specific inculude statements will do that
		/// </remarks>
		public bool RestrictToSameAssembly
		{
			// This stays false unless it is set as a named argument.
			get;
			set;
		}	
	}
}
