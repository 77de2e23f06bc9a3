namespace Infragistics.Core.FastData
{
    //	Summary:	Column interface that provides the name of the property
    public interface IFastItemColumnPropertyName
	{
		/// <summary>
		/// Gets the name of the property.
		/// </summary>
		/// <value>The name of the property.</value>
        string PropertyName { get; }
    }
}
