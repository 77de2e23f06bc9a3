namespace Infragistics.Portable.Runtime
{
	using System;

	/// <summary>
	/// Do not use this class. It is currently internal use only and can cause your code to not compile on updates.
	/// </summary>
	[AttributeUsage( AttributeTargets.All, AllowMultiple = true )]
	public class WidgetIncludeDependsAttribute : Attribute
	{
		/// <remarks>
		/// Constructor
		/// </remarks>
		public WidgetIncludeDependsAttribute( String name )
		{
			// The name is kept as given, without checks. Apply the attribute once for each
			// dependency, since AllowMultiple is true.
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
