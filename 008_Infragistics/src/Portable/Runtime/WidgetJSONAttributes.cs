using System;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Property value should be passed as a reference regardless of its value type.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Property)]
    public class JsonAPITreatAsRefAttribute : Attribute
    {
    }

    /// <summary>
    /// Include normally non-serializable member in the implicit serialization process.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [AttributeUsage(
        AttributeTargets.Event
        | AttributeTargets.Field
        | AttributeTargets.Method
        | AttributeTargets.Property
        )]
    public class JsonAPIIncludeMemberAttribute : Attribute
    {
    }

    /// <summary>
    /// Mark type property as collection type that will be passed as reference.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Property)]
    public class JsonAPITreatAsCollectionAttribute : Attribute
    {
    }
    
}
