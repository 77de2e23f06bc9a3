namespace Infragistics.Portable.Runtime
{
	using System;
	using System.Reflection;

	/// <summary>
	/// Do not use this class. It is currently internal use only and can cause your code to not compile on updates.
    /// This is to generate dependencies in the Application Builder Typescript code for widgets that are defined in this Assembly.
	/// </summary>
	[AttributeUsage( AttributeTargets.All, AllowMultiple = true )]
	public class TSWidgetIncludeDependsAttribute : Attribute
	{
		/// <remarks>
		/// Constructor
		/// </remarks>
		public TSWidgetIncludeDependsAttribute( String name )
		{
			// The name is kept as given, without checks. Add one attribute for each dependency
			// that the TypeScript output should list.
			this.Name = name;
		}

		/// <remarks>
		/// Name
		/// </remarks>
		public String Name
		{
			get;
			set;
		}
		
	}
}
