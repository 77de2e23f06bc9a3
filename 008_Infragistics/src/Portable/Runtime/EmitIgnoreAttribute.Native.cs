using System;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Method is a native method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NativeMethodAttribute : Attribute
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public NativeMethodAttribute(string name)
        {
            // The name given here is stored as is, and the constructor does no validation of it.
            NativeMethod = name;
        }

        /// <summary>
        /// Specifies the native method name that should replace in the target compiled code.
        /// </summary>
        public string NativeMethod { get; set; }
    }

    /// <summary>
    /// Method is a native method in TYPESCRIPT environment.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class TSNativeMethodAttribute : Attribute
    {
        /// <summary>
        /// Creates an instance.
        /// </summary>
        public TSNativeMethodAttribute(string name)
        {
            // TypeScript keeps its own override separately from the general NativeMethodAttribute.
            NativeMethod = name;
        }

        /// <summary>
        /// Specifies the native method name that should replace in the target compiled code.
        /// </summary>
        public string NativeMethod { get; set; }
    }

    /// <summary>
    /// Method is a native method in JAVA environment.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JAVANativeMethodAttribute : Attribute
	{
        /// <summary>
        /// Creates an instance.
        /// </summary>
		public JAVANativeMethodAttribute(string name)
		{
			// This is the Java-only counterpart of the general NativeMethodAttribute, with the
			// same single name argument.
			NativeMethod = name;
		}

		/// <summary>
		/// Specifies the native method name that should replace in the target compiled code.
		/// </summary>
		public string NativeMethod { get; set; }
	}

    /// <summary>
    /// Method is a native method in JS environment.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JSNativeMethodAttribute : Attribute
	{
        /// <summary>
		/// Creates an instance.
		/// </summary>
		public JSNativeMethodAttribute(string name)
		{
			// This is the JavaScript-only counterpart. It holds the replacement name for that
			// target alone.
			NativeMethod = name;
		}

		/// <summary>
		/// Specifies the native method name that should replace in the target compiled code.
		/// </summary>
		public string NativeMethod { get; set; }
	}

    /// <summary>
    /// Method is a native method in OBJC environment.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class OBJCNativeMethodAttribute : Attribute
	{
        /// <summary>
        /// Creates an instance.
        /// </summary>
		public OBJCNativeMethodAttribute(string name)
		{
			// This is the Objective-C-only counterpart. The name stays writable after construction
			// through the property setter.
			NativeMethod = name;
		}

		/// <summary>
		/// Specifies the native method name that should replace in the target compiled code.
		/// </summary>
		public string NativeMethod { get; set; }
	}

    /// <summary>
    /// Class property is a native property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public sealed class NativePropertyAttribute : Attribute
	{
	}

    /// <summary>
    /// Class property is a native property in JS environment.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public sealed class JSNativePropertyAttribute : Attribute
	{
	}

    /// <summary>
    /// Class property is a native property in TS environment.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public sealed class TSNativePropertyAttribute : Attribute
	{
	}

	/// <summary>
	/// Class property is a native property in JAVA environment.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public sealed class JAVANativePropertyAttribute : Attribute
	{
	}

	/// <summary>
	/// Class property is a native property in OBJC environment.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public sealed class OBJCNativePropertyAttribute : Attribute
	{
	}

    /// <summary>
    /// Mark class as native class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class NativeTypeAttribute : Attribute
    {

    }

    /// <summary>
    /// Mark class as native class in JS environment.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class JSNativeTypeAttribute : Attribute
    {

    }

    /// <summary>
    /// Mark class as native class in JAVA environment.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class JAVANativeTypeAttribute : Attribute
    {

    }

    /// <summary>
    /// Mark class as native class in OBJC environment.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class OBJCNativeTypeAttribute : Attribute
    {

    }
}
