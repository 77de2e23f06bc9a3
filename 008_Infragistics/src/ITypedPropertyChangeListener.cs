/*
 * Declares a callback that reports which property of an item changed, with extra data.
 */
namespace Infragistics
{
    internal interface ITypedPropertyChangeListener<TItem, TProperty>
    {
        void OnPropertyValueChanged(TItem dataItem, TProperty property, object extraInfo);
    }
}
