using System;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Class provides direct access to an item at a particular index.
    /// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class InlineItemAccessAttribute : Attribute
	{
        /// <summary>
        /// Creates an instance of <see cref="InlineItemAccessAttribute"/>.
        /// </summary>
		public InlineItemAccessAttribute()
		{
		}

        /// <summary>
        /// Creates an instance of <see cref="InlineItemAccessAttribute"/> with a dynamic accessor expression.
        /// </summary>
        /// <param name="AccessorDeclarationSyntax">Dynamic accessor expression</param>
		public InlineItemAccessAttribute(string AccessorDeclarationSyntax)
		{
		}
	}

    /// <summary>
    /// Class provides direct access to an item at a particular index in JAVA environment.
    /// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class JAVAInlineItemAccessAttribute : Attribute
	{
		/// <summary>
		/// Creates an instance.
		/// </summary>
		public JAVAInlineItemAccessAttribute()
		{
		}

		/// <summary>
		/// Creates an instance.
		/// </summary>
		public JAVAInlineItemAccessAttribute(string AccessorDeclarationSyntax)
		{
		}
	}

    /// <summary>
    /// Class provides direct access to an item at a particular index in JS environment.
    /// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class JSInlineItemAccessAttribute : Attribute
	{
		/// <summary>
		/// Creates an instance.
		/// </summary>
		public JSInlineItemAccessAttribute()
		{
		}

		/// <summary>
		/// Creates an instance.
		/// </summary>
		public JSInlineItemAccessAttribute(string AccessorDeclarationSyntax)
		{
		}
	}

    /// <summary>
    /// Class provides direct access to an item at a particular index in OBJC environment.
    /// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class OBJCInlineItemAccessAttribute : Attribute
	{
        /// <summary>
        /// Creates an instance.
        /// </summary>
		public OBJCInlineItemAccessAttribute()
		{
		}

        /// <summary>
        /// Creates an instance.
        /// </summary>
		public OBJCInlineItemAccessAttribute(string AccessorDeclarationSyntax)
		{
		}
	}

    /// <summary>
    /// Class property is inline and does not have hidden private field.
    /// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class InlinePropertyAttribute : Attribute
	{
	}

	/// <summary>
	/// Class property is inline and does not have hidden private field in OBJC environment.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class OBJCInlinePropertyAttribute : Attribute
	{
	}

	/// <summary>
	/// Class property is inline and does not have hidden private field in JS environment.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class JSInlinePropertyAttribute : Attribute
	{
	}

	/// <summary>
	/// Class property is inline and does not have hidden private field in JAVA environment.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class JAVAInlinePropertyAttribute : Attribute
	{
	}
}
