using System;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Code-generation marker: names the native type, the bindable property and the setter through which the renderer writes
    /// an output (read-only) property back to the Forms element. It has no effect at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    internal sealed class DataChartXfRendererOutputAttribute : Attribute
    {
        public DataChartXfRendererOutputAttribute(Type elementType, Type nativeType, string propertyName, string setterName)
        {
            this.ElementType = elementType;
            this.NativeType = nativeType;
            this.PropertyName = propertyName;
            this.SetterName = setterName;
        }

        public Type ElementType { get; }
        public Type NativeType { get; }
        public string PropertyName { get; }
        public string SetterName { get; }
    }
}
