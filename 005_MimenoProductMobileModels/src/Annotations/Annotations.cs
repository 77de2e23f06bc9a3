using System;

namespace Mimeno.Product.Mobile.Models.Annotations
{
    /// <summary>
    /// Marks a value that is never null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class NotNullAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a task or collection whose item may be null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ItemCanBeNullAttribute : Attribute
    {
    }
}
