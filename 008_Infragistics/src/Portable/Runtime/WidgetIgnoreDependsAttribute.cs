namespace Infragistics.Portable.Runtime
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Do not use this class. It is currently internal use only and can cause your code to not compile on updates.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	[AttributeUsage( AttributeTargets.All, AllowMultiple = true )]
	public class WidgetIgnoreDependsAttribute : Attribute
	{
		/// <remarks>
		/// Constructor
		/// </remarks>
		public WidgetIgnoreDependsAttribute( String name )
		{
			// The name is stored unchecked, so null passes through. Repeat the attribute to ignore
			// several dependencies.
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
