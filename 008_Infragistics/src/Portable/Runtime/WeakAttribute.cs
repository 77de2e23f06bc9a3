using System;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Mark type member as weak.
    /// </summary>
    /// <remarks>
    /// Values that marked with this attribute will have automatic reference weakening and 
    /// disposing if applicable: <see cref="IDisposable"/> values and owner and/or 
    /// handler methods (instance methods or weak delegates).
    /// </remarks>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class WeakAttribute : Attribute
	{
	}

    /// <summary>
    /// Mark type member as weak and manually released (bypasses regular manage/weak/release logic).
    /// </summary>
    /// <remarks>
    /// Values that marked with this attribute will have automatic reference weakening and 
    /// disposing if applicable: <see cref="IDisposable"/> values and owner and/or 
    /// handler methods (instance methods or weak delegates). 
    /// Also it will not be released completely like strongly released <see cref="WeakAttribute"/> variable or property.
    /// </remarks>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.All)]
    public class ManuallyReleasedAttribute : Attribute
    {
    }

    /// <summary>
    /// Mark JAVA emit type member as weak.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class JAVAWeakAttribute : Attribute
	{
	}

    /// <summary>
    /// Mark JS emit type member as weak.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class JSWeakAttribute : Attribute
	{
	}

    /// <summary>
    /// Mark OBJC emit type member as weak.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	[AttributeUsage(AttributeTargets.All)]
	public class OBJCWeakAttribute : Attribute
	{
	}
}
